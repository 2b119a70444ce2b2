/*
 * Works out the expected first-scan, delivery and earliest-delivery times for a consignment from
 * route tables loaded through EntitySpaces queries. GetRoute finds the tables that join the origin
 * and destination zones, either as a direct full route or as full routes joined by a linking
 * route, and caches the answer. GetRouteTableTimes loads the active times of those tables and,
 * through GetRouteTableTimesForSingleRoute, keeps one time per table, chosen by rule match or by
 * fallback. ExpectedDateTimeUTC walks each time's day counts past weekends and holidays, sets a
 * time of day, adds the client's extra days and converts with the receiver zone. Other helpers
 * build transit texts, query filters and cached zone lists.
 */
using EntitySpaces.DynamicQuery;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web.Configuration;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.LogicTree;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Every method here is static. The nested RouteComboObj and RouteTimeObj carry the results
    /// from GetRoute to GetRouteTableTimes and then to ExpectedDateTimeUTC.
    /// </summary>
    public class RouteTableHelper
    {
        #region Public Methods

        /// <summary>
        /// Returns three dates: first scan, expected delivery and earliest (Min) delivery. Each
        /// starts from a base day and moves forward by the business days counted for each route
        /// table time. Each then gets a fixed time of day, is pushed by the client's extra transit
        /// days and is converted with the receiver's time zone. When no route table applies, all
        /// three move to the next business day instead.
        /// </summary>
        public static RouteTableResultDto ExpectedDateTimeUTC(RouteTableLogicObj logicObj)
        {
            // All three start at the creation date, so the result still holds a value if nothing
            // below changes them. Both the route branch and the no-route branch overwrite these
            // values.
            RouteTableResultDto retVal = new RouteTableResultDto();
            retVal.ExpectedDeliveryDateTime = logicObj.ConsignmentCreatedDate;
            retVal.ExpectedDeliveryDateTimeMin = logicObj.ConsignmentCreatedDate;
            retVal.ExpectedFirstScanDateTime = logicObj.ConsignmentCreatedDate;

            // The receiver suburb supplies only the country and state for the public holiday
            // checks. If the suburb is not found, they stay 0 and empty and the checks run with
            // those values.
            var receiverSuburb = SuburbHelper.GetSuburb(logicObj.ReceiverIdSuburb);
            string receiverState = string.Empty;
            long receiverCountry = 0;
            if (receiverSuburb != null) { receiverCountry = receiverSuburb.IdCountry.GetValueOrDefault(); receiverState = receiverSuburb.State; }
            
            //get route tables for from/to
            var routeTimes = GetRouteTableTimes(logicObj);

            RouteTableTimeConsignDate? opsConsignDateTimeToUse = null;
            // The delivery time of day defaults to 17:00. It is replaced only by a route time's
            // RouteTableExpectDeliveryTime in the cases tested in the loop below. The same hour
            // and minute are later applied to all three dates.
            int deliveryTimeHour = 17;
            int deliveryTimeMin = 0;

            // The sender zone turns the UTC creation time or pickup time into a local calendar day
            // when a route time asks for that.
            var senderTimeZone = new ClientHelper().GetClientTimeZone(logicObj.IdClient); 

            var receiverTimeZone = senderTimeZone;
            // An empty zone id leaves the receiver zone equal to the sender zone. A non-empty id
            // goes to TimeZoneInfo.FindSystemTimeZoneById, which throws when the id is not a time
            // zone known to the machine. Nothing in this method catches that exception.
            var receiverTimeZoneId = ZoneHelper.GetZoneTimeZone(logicObj.IdClient, logicObj.ToIdZone);
            if (receiverTimeZoneId != string.Empty ) receiverTimeZone = TimeZoneInfo.FindSystemTimeZoneById(receiverTimeZoneId);

            // routeTimes is null when GetRoute finds no route, or when the route it returns yields
            // no table ids. That case goes to the else branch at the end.
            if (routeTimes != null)
            {
                // GetRouteTableTimes adds at most one RouteTimeObj, so this loop sees a single
                // entry at most. Its RouteIndex decides which settings are read from it.
                foreach (var t in routeTimes)
                {
                    // Only a from-only route (index 1) chooses which consignment date the first
                    // scan is based on, and the first time in its list decides.
                    if (t.RouteIndex == 1 && t.RouteTimes.Count > 0)
                    {
                        opsConsignDateTimeToUse = ((RouteTableTimes)(t.RouteTimes[0])).RouteTableTimeConsignDateToUse.ToEnum<RouteTableTimeConsignDate>();
                    }
                    // An index 2 route never reaches this branch, so a two-table or linked route
                    // keeps the 17:00 default.
                    if ((t.RouteIndex == 3 && t.RouteTimes.Count > 0)
                        || (t.RouteIndex == 1 && t.RouteTimes.Count == 1))
                    {
                        //Expect delivery times is only true if last route table Or single route table

                        if (((RouteTableTimes)(t.RouteTimes[0])).RouteTableExpectDeliveryTime.HasValue)
                        {
                            deliveryTimeHour = ((RouteTableTimes)(t.RouteTimes[0])).RouteTableExpectDeliveryTime.Value.Hour;
                            deliveryTimeMin = ((RouteTableTimes)(t.RouteTimes[0])).RouteTableExpectDeliveryTime.Value.Minute;
                        }
                    }
                }
                //Set   FirstScanDateTime
                retVal.ExpectedFirstScanDateTime = logicObj.ConsignmentDate > logicObj.ConsignmentCreatedDate ? logicObj.ConsignmentDate : logicObj.ConsignmentCreatedDate;

                //set if expected to use
                if (opsConsignDateTimeToUse.HasValue)
                {
                    // With the ConsignmentDate setting, the pickup booking time wins when it is
                    // later than the consignment date, and it is converted to the sender's local
                    // day. Otherwise the consignment date's own Date is used without conversion.
                    // Any other setting uses the creation time converted to the sender's local
                    // day. In every case the time part is dropped here.
                    retVal.ExpectedFirstScanDateTime = (opsConsignDateTimeToUse.Value != RouteTableTimeConsignDate.ConsignmentDate ? logicObj.ConsignmentCreatedDate.ConvertTimeFromUtc(senderTimeZone).Date :
                        (logicObj.ConsignmentPickupBookingDateTime > logicObj.ConsignmentDate ? logicObj.ConsignmentPickupBookingDateTime.ConvertTimeFromUtc(senderTimeZone).Date : logicObj.ConsignmentDate.Date));
                }
                
                //currentdate+offset here for looping manipilation
                retVal.ExpectedDeliveryDateTime = retVal.ExpectedFirstScanDateTime;
                // Both delivery dates start from the first-scan base, so all three advance from
                // the same day. The per-time walk below then moves each date separately.
                retVal.ExpectedDeliveryDateTimeMin = retVal.ExpectedFirstScanDateTime;

                // Sort the persistent list into route order

                routeTimes.Sort((x, y) => x.RouteIndex.CompareTo(y.RouteIndex));

                // An empty list is handled like a null one: all three dates move to the next
                // business day.
                if (routeTimes.Count <= 0)
                {
                    //set by postcode if there is not route table

                    int loop = 1;
                    // Each pass moves all three dates forward one day. The loop stops on the first
                    // day that is neither a public holiday nor a Saturday or Sunday, judged by the
                    // first-scan date. Example: a Friday base lands on Monday, three days later,
                    // unless that Monday is a holiday.
                    while (loop > 0)
                    {
                        retVal.ExpectedFirstScanDateTime = retVal.ExpectedFirstScanDateTime.AddDays(1);
                        retVal.ExpectedDeliveryDateTime = retVal.ExpectedDeliveryDateTime.AddDays(1);
                        retVal.ExpectedDeliveryDateTimeMin = retVal.ExpectedDeliveryDateTimeMin.AddDays(1);
                        // Holidays are looked up for the client and for the receiver's country and
                        // state.
                        if (!PublicHolidayHelper.IsPublicHoliday( retVal.ExpectedFirstScanDateTime, logicObj.IdClient, receiverCountry, receiverState))
                        {
                            if (retVal.ExpectedFirstScanDateTime.DayOfWeek != DayOfWeek.Sunday && retVal.ExpectedFirstScanDateTime.DayOfWeek != DayOfWeek.Saturday)
                            {
                                //is not weekend or PH
                                loop = loop - 1;

                            }
                        }

                    }
                }

                // Route entries are handled in RouteIndex order, and the times within each in list
                // order. Each time's counts are walked from where the previous time left the
                // dates, so the days of a from table and a to table add up.
                foreach (var obj in routeTimes)
                {
                    foreach (var time in obj.RouteTimes)
                    {
                        int expectFirstScanDays = time.RouteTableExpectFirstScanDays;
                        int expectDeliveryDays = time.RouteTableExpectDeliveryDays;
                        // A missing minimum falls back to the full delivery count, which makes the
                        // earliest and the expected delivery land on the same day.
                        int expectDeliveryDaysMin = time.RouteTableExpectDeliveryDaysMin.GetValueOrDefault(expectDeliveryDays);
                        //through interstate if it is start then it is non reverse other wise it is
                        if (obj.IsReverseRoute)
                        {
                            // On a reverse route the Return columns are used, each falling back to
                            // its forward value. The Return minimum falls back to the delivery
                            // count already chosen, not to the forward minimum.
                            expectFirstScanDays = time.RouteTableExpectFirstScanDaysReturn.GetValueOrDefault(time.RouteTableExpectFirstScanDays);
                            expectDeliveryDays = time.RouteTableExpectDeliveryDaysReturn.GetValueOrDefault(time.RouteTableExpectDeliveryDays);
                            expectDeliveryDaysMin = time.RouteTableExpectDeliveryDaysReturnMin.GetValueOrDefault(expectDeliveryDays);
                        }

                        //through headport if it is start then it is non reverse other wise it is
                        if (obj.RouteIndex == 2)
                        {
                            // For a two-table route the text sums all of its times; otherwise it
                            // comes from the current time alone, which may carry a fixed display
                            // text. The text is reassigned for every time, so the last time
                            // processed decides it.
                            retVal.TransitTimeDisplayText = GetTransitTimeDisplayText(obj.RouteTimes, logicObj.IdClient, logicObj.ConsignCustomerIdClient, obj.IsReverseRoute);
                        }
                        else
                        {
                            retVal.TransitTimeDisplayText = GetTransitTimeDisplayText(time, logicObj.IdClient, logicObj.ConsignCustomerIdClient, obj.IsReverseRoute);
                        }

                        // expectDate is the calendar cursor for this time. It starts at the
                        // delivery date reached so far and moves one day per pass, whether or not
                        // that day counts.
                        DateTime expectDate = retVal.ExpectedDeliveryDateTime;


                        // safetyCount limits the walk to 50 passes per time. A count that never
                        // reaches zero, for example when all five weekdays are excluded by the
                        // exact-day rule, stops after 50 calendar days.
                        int safetyCount = 50;
                        // Example with no include flags, 1 first-scan day and 2 delivery days,
                        // starting on a Thursday. Pass 1 reaches Friday, which counts, so all
                        // three dates move to Friday and the counts become 0, 1 and 1. Saturday
                        // and Sunday do not count but still move both delivery dates. Monday
                        // counts and ends the walk. The result is first scan on Friday and
                        // delivery on Monday.
                        while ((expectFirstScanDays > 0 || expectDeliveryDays > 0 || expectDeliveryDaysMin > 0) && safetyCount > 0)
                        {
                            safetyCount--;
                            //Prepare a set of next expectFirstScanDays that we will calculate on, then will patch on day increments to avoid manipulating dates
                            if (expectFirstScanDays > 0)
                            {
                                // A date moves while its counter is above zero, even on days later
                                // skipped as a holiday or weekend. A non-counted day therefore
                                // lengthens every count still running.
                                retVal.ExpectedFirstScanDateTime = retVal.ExpectedFirstScanDateTime.AddDays(1);
                            }
                            //Prepare a set of next expectDeliveryDays that we will calculate on, then will patch on day increments to avoid manipulating dates
                            if (expectDeliveryDays > 0)
                            {
                                retVal.ExpectedDeliveryDateTime = retVal.ExpectedDeliveryDateTime.AddDays(1);
                            }
                            //Prepare a set of next expectDeliveryDaysMin that we will calculate on, then will patch on day increments to avoid manipulating dates
                            if (expectDeliveryDaysMin > 0)
                            {
                                retVal.ExpectedDeliveryDateTimeMin = retVal.ExpectedDeliveryDateTimeMin.AddDays(1);
                            }
                            //count days
                            expectDate = expectDate.AddDays(1);

                            //check each day whether to include PH/Sun and patch. If is not weekend or PH then decrement
                            if (time.RouteTableExpectIncludePublicHol || !PublicHolidayHelper.IsPublicHoliday(expectDate, logicObj.IdClient, receiverCountry, receiverState))
                            {
                                // Each Include flag turns off one skip: Sundays here, Saturdays
                                // below and public holidays above. For holidays the flag also
                                // bypasses the holiday lookup. With all three flags set, every
                                // calendar day counts.
                                if (time.RouteTableExpectIncludeSun || expectDate.DayOfWeek != DayOfWeek.Sunday)
                                {
                                    if (time.RouteTableExpectIncludeSat || expectDate.DayOfWeek != DayOfWeek.Saturday)
                                    {
                                        //not sat, not sun and not ph, then can decrement days
                                        expectFirstScanDays--;
                                        // All three counters fall together on a counted day.
                                        // Counters already at zero go negative, and their dates
                                        // stop moving because only values above zero advance a
                                        // date.
                                        expectDeliveryDays--;
                                        expectDeliveryDaysMin--;

                                        //Expect Delivery Exact Days calculated here.
                                        if (expectDeliveryDays == 0)
                                        {
                                            // When any weekday is excluded, a delivery count that
                                            // has just reached zero is set back to 1 unless the
                                            // landing day is a weekday that is not excluded. A
                                            // Saturday or Sunday landing is then always pushed on.
                                            // Example with Monday and Friday excluded: the count
                                            // ends on Friday and is reset, the next counted day,
                                            // Monday, resets it again, and Tuesday ends the walk.
                                            if (time.RouteTableExpectExcludeMon.GetValueOrDefault(false)
                                                || time.RouteTableExpectExcludeTue.GetValueOrDefault(false)
                                                || time.RouteTableExpectExcludeWed.GetValueOrDefault(false)
                                                || time.RouteTableExpectExcludeThur.GetValueOrDefault(false)
                                                || time.RouteTableExpectExcludeFri.GetValueOrDefault(false))
                                            {
                                                //Possibly Exact
                                                expectDeliveryDays = 1;
                                                if (!time.RouteTableExpectExcludeMon.GetValueOrDefault(false) && expectDate.DayOfWeek == DayOfWeek.Monday)
                                                    expectDeliveryDays = 0;
                                                if (!time.RouteTableExpectExcludeTue.GetValueOrDefault(false) && expectDate.DayOfWeek == DayOfWeek.Tuesday)
                                                    expectDeliveryDays = 0;
                                                if (!time.RouteTableExpectExcludeWed.GetValueOrDefault(false) && expectDate.DayOfWeek == DayOfWeek.Wednesday)
                                                    expectDeliveryDays = 0;
                                                if (!time.RouteTableExpectExcludeThur.GetValueOrDefault(false) && expectDate.DayOfWeek == DayOfWeek.Thursday)
                                                    expectDeliveryDays = 0;
                                                if (!time.RouteTableExpectExcludeFri.GetValueOrDefault(false) && expectDate.DayOfWeek == DayOfWeek.Friday)
                                                    expectDeliveryDays = 0;
                                            }
                                        }

                                        //Expect Delivery Min Days calculated here.
                                        if (expectDeliveryDaysMin == 0)
                                        {
                                            // The minimum count follows the same weekday rule
                                            // against the same expectDate. Its date can therefore
                                            // be pushed past excluded days even when the delivery
                                            // count is not.
                                            if (time.RouteTableExpectExcludeMon.GetValueOrDefault(false)
                                                || time.RouteTableExpectExcludeTue.GetValueOrDefault(false)
                                                || time.RouteTableExpectExcludeWed.GetValueOrDefault(false)
                                                || time.RouteTableExpectExcludeThur.GetValueOrDefault(false)
                                                || time.RouteTableExpectExcludeFri.GetValueOrDefault(false))
                                            {
                                                //Possibly Exact
                                                expectDeliveryDaysMin = 1;
                                                if (!time.RouteTableExpectExcludeMon.GetValueOrDefault(false) && expectDate.DayOfWeek == DayOfWeek.Monday)
                                                    expectDeliveryDaysMin = 0;
                                                if (!time.RouteTableExpectExcludeTue.GetValueOrDefault(false) && expectDate.DayOfWeek == DayOfWeek.Tuesday)
                                                    expectDeliveryDaysMin = 0;
                                                if (!time.RouteTableExpectExcludeWed.GetValueOrDefault(false) && expectDate.DayOfWeek == DayOfWeek.Wednesday)
                                                    expectDeliveryDaysMin = 0;
                                                if (!time.RouteTableExpectExcludeThur.GetValueOrDefault(false) && expectDate.DayOfWeek == DayOfWeek.Thursday)
                                                    expectDeliveryDaysMin = 0;
                                                if (!time.RouteTableExpectExcludeFri.GetValueOrDefault(false) && expectDate.DayOfWeek == DayOfWeek.Friday)
                                                    expectDeliveryDaysMin = 0;
                                            }
                                        }
                                        //END - Expect Delivery Min Days calculated here.
                                    }
                                }
                            }
                        }//end while
                    }
                }
            }
            else
            {
                //set by postcode if there is not route table

                int loop = 1;
                while (loop > 0)
                {
                    retVal.ExpectedFirstScanDateTime = retVal.ExpectedFirstScanDateTime.AddDays(1);
                    retVal.ExpectedDeliveryDateTime = retVal.ExpectedDeliveryDateTime.AddDays(1);
                    retVal.ExpectedDeliveryDateTimeMin = retVal.ExpectedDeliveryDateTimeMin.AddDays(1);
                    if (!PublicHolidayHelper.IsPublicHoliday(retVal.ExpectedFirstScanDateTime, logicObj.IdClient, receiverCountry, receiverState))
                    {
                        if (retVal.ExpectedFirstScanDateTime.DayOfWeek != DayOfWeek.Sunday && retVal.ExpectedFirstScanDateTime.DayOfWeek != DayOfWeek.Saturday)
                        {
                            //is not weekend or PH
                            loop = loop - 1;

                        }
                    }

                }
            }

            //Common to all - Set the time serverside
            retVal.ExpectedDeliveryDateTime = retVal.ExpectedDeliveryDateTime.Date.AddHours(deliveryTimeHour).AddMinutes(deliveryTimeMin);
            // Only the date part of each result is kept before the time of day is added, so any
            // time carried over from the consignment dates is discarded.
            retVal.ExpectedDeliveryDateTimeMin = retVal.ExpectedDeliveryDateTimeMin.Date.AddHours(deliveryTimeHour).AddMinutes(deliveryTimeMin);
            // The first scan gets the delivery time of day too, not a separate scan time.
            retVal.ExpectedFirstScanDateTime = retVal.ExpectedFirstScanDateTime.Date.AddHours(deliveryTimeHour).AddMinutes(deliveryTimeMin);

            //Common to all - extract additional delivery days from client ops settings !!!!
            if (logicObj.IdClient > 0 && logicObj.ConsignCustomerIdClient > 0)
            {
                // This runs only when both the client and the consignment's customer client are
                // set. The extra days are added as calendar days after the business-day walk, so
                // they can land on a weekend or holiday. An exception while reading the settings
                // is ignored, and the dates stay as they are.
                try
                {
                    ClientSetupSettingsDto settings = ClientHelper.GetClientSetupSettings(logicObj.IdClient, logicObj.ConsignCustomerIdClient);

                    // A null settings object, or a TransitDaysAdd of zero or less, leaves the
                    // dates unchanged.
                    if (settings != null && settings.TransitDaysAdd > 0)
                    {
                        retVal.ExpectedDeliveryDateTime = retVal.ExpectedDeliveryDateTime.AddDays(settings.TransitDaysAdd);
                        retVal.ExpectedDeliveryDateTimeMin = retVal.ExpectedDeliveryDateTimeMin.AddDays(settings.TransitDaysAdd);
                        retVal.ExpectedFirstScanDateTime = retVal.ExpectedFirstScanDateTime.AddDays(settings.TransitDaysAdd);
                    }
                }
                catch { }

            }

            //Common to all sets it all to UTC here, using the receiver zone time zone where one is set.
            retVal.ExpectedFirstScanDateTime = retVal.ExpectedFirstScanDateTime.ConvertTimeToUtc(receiverTimeZone);
            // All three dates pass through ConvertTimeToUtc with the same zone. That zone is the
            // sender's when the destination zone has no time zone id.
            retVal.ExpectedDeliveryDateTimeMin = retVal.ExpectedDeliveryDateTimeMin.ConvertTimeToUtc(receiverTimeZone);
            retVal.ExpectedDeliveryDateTime = retVal.ExpectedDeliveryDateTime.ConvertTimeToUtc(receiverTimeZone);

            return retVal;
        }

        /// <summary>
        /// Builds the text for a multi-table route by summing the delivery and minimum days of
        /// every time in the list, plus the client's extra days once. Unlike the single-time
        /// overload, it ignores fixed display texts and weekday exclusions. Example: times of 2
        /// days (minimum 1) and 3 days (no minimum) with one extra day give 6 and 5, so "5-6
        /// Business Days".
        /// </summary>
        public static string GetTransitTimeDisplayText(List<RouteTableTimes> timeList, long idClient, long customerIdClient, bool isReverseRoute)
        {
            int HighDeliveryDays = 0;
            int HighDeliveryDaysMin = 0;

            //Common to all - extract additional delivery days from client ops settings !!!!
            try
            {
                // With an empty list the text shows only the extra days. It shows 0 when there are
                // none or when reading the settings fails.
                ClientSetupSettingsDto settings = ClientHelper.GetClientSetupSettings(idClient, customerIdClient);

                if (settings != null && settings.TransitDaysAdd > 0)
                {
                    HighDeliveryDays += settings.TransitDaysAdd;
                    HighDeliveryDaysMin += settings.TransitDaysAdd;
                }
            }
            catch { }

            foreach (var time in timeList)
            {

                int expectDeliveryDays = time.RouteTableExpectDeliveryDays;
                // A time without a minimum adds its delivery days to both sums.
                int expectDeliveryDaysMin = time.RouteTableExpectDeliveryDaysMin.GetValueOrDefault(expectDeliveryDays);
                //through interstate if it is start then it is non reverse other wise it is
                if (isReverseRoute)
                {
                    expectDeliveryDays = time.RouteTableExpectDeliveryDaysReturn.GetValueOrDefault(time.RouteTableExpectDeliveryDays);
                    expectDeliveryDaysMin = time.RouteTableExpectDeliveryDaysReturnMin.GetValueOrDefault(expectDeliveryDays);
                }

                HighDeliveryDays += expectDeliveryDays;
                HighDeliveryDaysMin += expectDeliveryDaysMin;


            }

            // The range form is used only when the summed minimum is below the summed maximum. A
            // larger minimum leaves the single maximum figure.
            string retVal = HighDeliveryDays.ToString() + " Business Days";
            if (HighDeliveryDays != HighDeliveryDaysMin && HighDeliveryDaysMin < HighDeliveryDays) retVal = HighDeliveryDaysMin.ToString() + "-" + HighDeliveryDays.ToString() + " Business Days";
            
            return retVal;
        }

        /// <summary>
        /// Returns the time's own display text when that text is not blank. Otherwise it builds a
        /// day count or range from the forward or Return columns plus the client's extra days. It
        /// then appends the allowed weekdays when any weekday is excluded.
        /// </summary>
        public static string GetTransitTimeDisplayText(RouteTableTimes time, long idClient, long customerIdClient, bool isReverseRoute)
        {
            // A fixed text is returned trimmed, without extra days or weekday exclusions added.
            if (time.RouteTableDisplayTransitTime.Trim() != string.Empty) return time.RouteTableDisplayTransitTime.Trim();

            int expectDeliveryDays = time.RouteTableExpectDeliveryDays;
            int expectDeliveryDaysMin = time.RouteTableExpectDeliveryDaysMin.GetValueOrDefault(expectDeliveryDays);
            //through interstate if it is start then it is non reverse other wise it is
            if (isReverseRoute)
            {
                expectDeliveryDays = time.RouteTableExpectDeliveryDaysReturn.GetValueOrDefault(time.RouteTableExpectDeliveryDays);
                expectDeliveryDaysMin = time.RouteTableExpectDeliveryDaysReturnMin.GetValueOrDefault(expectDeliveryDays);
            }

            //Common to all - extract additional delivery days from client ops settings !!!!
            try
            {
                ClientSetupSettingsDto settings = ClientHelper.GetClientSetupSettings(idClient, customerIdClient);

                if (settings != null && settings.TransitDaysAdd > 0)
                {
                    expectDeliveryDays += settings.TransitDaysAdd;
                    expectDeliveryDaysMin += settings.TransitDaysAdd;
                }
            }
            catch { }

            string retVal = expectDeliveryDays.ToString() + " Business Days";
            // Unlike the list overload, any difference between the two counts gives the range
            // form.
            if(expectDeliveryDays != expectDeliveryDaysMin ) retVal = expectDeliveryDaysMin.ToString() + "-" + expectDeliveryDays.ToString() + " Business Days";

            //Add what day the expectation is valid - eg Mon,Tue,Wed,Thu,Fri
            var listDays = new List<string>() { "Mon", "Tue", "Wed", "Thu", "Fri" };
            // Each exclude flag removes its weekday. Saturday and Sunday are never listed.
            if (time.RouteTableExpectExcludeMon.GetValueOrDefault(false))
                listDays.Remove("Mon");
            if (time.RouteTableExpectExcludeTue.GetValueOrDefault(false))
                listDays.Remove("Tue");
            if (time.RouteTableExpectExcludeWed.GetValueOrDefault(false))
                listDays.Remove("Wed");
            if (time.RouteTableExpectExcludeThur.GetValueOrDefault(false))
                listDays.Remove("Thu");
            if (time.RouteTableExpectExcludeFri.GetValueOrDefault(false))
                listDays.Remove("Fri");

            // The suffix is appended with no leading space and no separators between days.
            // Example: 2 days, minimum 1, Monday and Friday excluded gives "1-2 Business
            // Days(Only:TueWedThu)". If all five weekdays are excluded, the suffix is "(Only:)".
            if (listDays.Count < 5)
            {
                retVal = retVal + "(Only:";
                foreach (var day in listDays)
                    retVal = retVal + day;
                retVal = retVal + ")";
            }

            return retVal;
        }

        /// <summary>
        /// We zipped all the possible routes to a few classes.
        /// 
        /// </summary>
        /// <param name="logicObj"></param>
        /// <returns></returns>
        public static List<RouteTimeObj> GetRouteTableTimes(RouteTableLogicObj logicObj)
        {
            #region Extracting Basic Fields

            #region Extracting Info needed

            // Returns null when no route joins the zones or the route yields no table ids.
            // Otherwise it returns a list with at most one RouteTimeObj, whose index tells
            // ExpectedDateTimeUTC what kind of route was found. The values gathered here are what
            // each time's logic rule is matched against.
            long idClient = logicObj.IdClient;
            long fromIdZone = logicObj.FromIdZone;
            long toIdZone = logicObj.ToIdZone;

            //Consignment Costing Based
            var dangerousGoods = logicObj.HasDangerousGoods ? "yes" : "no";
            // Both names are loaded on every call, because any rule may test them.
            var customerClientName = new ClientHelper().GetClientName(logicObj.ConsignCustomerIdClient);
            var customerImportName = ImportRuleHelper.GetImportNameFromImportRule(idClient, logicObj.ConsignmentIdImportRule);

            #endregion 

            #region  Extracting Route
            // GetRoute caches its answer per zones, client and service level, taken here from the
            // consignment's service type.
            var selectedRoute = GetRoute(fromIdZone, toIdZone, idClient, logicObj.ConsignmentServiceType);
            #endregion

            if (selectedRoute == null) return null;

            List<long> idRouteTableList = new List<long>() { };

            // Table ids are gathered as the linking route's linked tables first, then the from and
            // to tables when not already present. No id is added twice.
            if (selectedRoute.LinkIdRoute > 0 && selectedRoute.LinkIdRouteList != null && selectedRoute.LinkIdRouteList.Count > 0) idRouteTableList = selectedRoute.LinkIdRouteList;
            if (selectedRoute.FromIdRoute > 0 && !idRouteTableList.Contains(selectedRoute.FromIdRoute)) idRouteTableList.Add(selectedRoute.FromIdRoute);
            if (selectedRoute.ToIdRoute > 0 && !idRouteTableList.Contains(selectedRoute.ToIdRoute)) idRouteTableList.Add(selectedRoute.ToIdRoute);

            // When all ids are zero, no table can be loaded, so the caller gets null just as when
            // no route is found.
            if (idRouteTableList.Count <= 0)
                return null;
            #endregion

            //We check item type here

            #region Date Time To Use
            bool logicToCheckFreightItem = false;
            var queryTable = new RouteTableTimesCollection();
            var queryTableQuery = new RouteTableTimesQuery();
            // The times of every table are loaded in one query and grouped in memory, so each
            // table's list can be read later without another query.
            queryTableQuery
                .Where(queryTableQuery.IdRouteTable.In(idRouteTableList.ToArray())
                        );

            //We ignore inactive ones. We want only 1 kind of route table to 1 weight. So we do not split
            queryTableQuery.Where(queryTableQuery.RouteTableTimeStatus.Equal(RouteTableTimeStatus.Active.ToInt()));
            // The query has no ordering, so each table's times come in the order the database
            // returns them. That order decides which rule wins in
            // GetRouteTableTimesForSingleRoute.
            queryTable.Load(queryTableQuery);
            //GET DATE TO USE (CREATE OR DELIVERY)
            Dictionary<long, List<RouteTableTimes>> routeColl = new Dictionary<long, List<RouteTableTimes>>();
            foreach (var item in queryTable)
            {
                // A null table id is grouped under key 0.
                if (!routeColl.ContainsKey(item.IdRouteTable.GetValueOrDefault(0)))
                {
                    routeColl.Add(item.IdRouteTable.GetValueOrDefault(0), new List<RouteTableTimes>());
                }
                //Because we aggregate the routetabletimes for those who has different weights, we decided to add all the route table times. This will make it hit logic for each weight
                routeColl[item.IdRouteTable.GetValueOrDefault(0)].Add(item);

                // This is a substring test on the rule text: any active time that mentions
                // FreightItem makes the item lookup run for the whole consignment.
                if (item.RouteTableTimeLogic.Contains(LogicRuleFields.RouteTableTime.FreightItem.ToString()))
                {
                    logicToCheckFreightItem = true;
                }
            }
            #endregion

            #region Extracting Per Item
            string items = string.Empty;
            // Item names are looked up only when some rule needs them and the consignment has an
            // id above zero. Otherwise FreightItem is matched against an empty string.
            if (logicToCheckFreightItem && logicObj.IdConsignment > 0)
            {
                List<string> listItemName = new List<string>();
                var qItem = new ConsignmentRowSummaryQuery();
                // Rows for this consignment with a null or Active status are loaded.
                qItem.Where(qItem.IdConsignment.Equal(logicObj.IdConsignment), qItem.Or(qItem.ConsignmentRowSummaryStatus.IsNull(), qItem.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt())));
                qItem.ReadWriteDb();
                var collItem = new ConsignmentRowSummaryCollection();
                collItem.Load(qItem);


                foreach (var objItem in collItem)
                {
                    // A null status counts as Active here, so only rows marked Deleted are left
                    // out.
                    if (objItem.ConsignmentRowSummaryStatus.GetValueOrDefault((int)ConsignmentItemStatus.Active) != (int)ConsignmentItemStatus.Deleted)
                    {
                        // Each description is mapped to a client item type. Rows without a
                        // matching type are dropped, and each type name is kept once.
                        var item_objItemType = ItemTypeHelper.GetItemName(logicObj.IdClient, objItem.Description);
                        if (item_objItemType != null && !listItemName.Contains(item_objItemType.ItemTypeName))
                        {
                            listItemName.Add(item_objItemType.ItemTypeName);
                        }
                    }
                }
                // One type gives the bare name. Several give a comma list in double brackets, for
                // example "[[carton,pallet]]", which is lowercased when added below.
                if (listItemName.Count == 1)
                {
                    items = listItemName[0];
                }
                else if (listItemName.Count > 1)
                {
                    foreach (var listItemName_item in listItemName)
                    {
                        items = items + (items == string.Empty ? "" : ",") + listItemName_item;
                    }
                    items = string.Format("[[{0}]]", items);
                }
            }
            #endregion

            #region Creating Logic Object
            //Processing LogicTree here
            Dictionary<string, Object> namesToValues = new Dictionary<string, Object>();
            // Keys are the RouteTableTime field names, lowercased except ServiceLevel and
            // ContainsDangerousGoods, which keep the enum's own casing. All values are lowercased.
            // LogicTree.IsMatch receives this dictionary for every rule tested.
            namesToValues.Add(LogicRuleFields.RouteTableTime.CustomerIdentifier.ToString().ToLower(), logicObj.CustomerName.ToLower());
            namesToValues.Add(LogicRuleFields.RouteTableTime.ConsignmentNumber.ToString().ToLower(), logicObj.ConsignmentNumber.ToLower());
            namesToValues.Add(LogicRuleFields.RouteTableTime.CustomerNameClient.ToString().ToLower(), customerClientName.ToLower());
            namesToValues.Add(LogicRuleFields.RouteTableTime.ImportRuleName.ToString().ToLower(), customerImportName.ToLower());
            namesToValues.Add(LogicRuleFields.RouteTableTime.ServiceLevel.ToString(), logicObj.ConsignmentServiceType.ToLower());
            namesToValues.Add(LogicRuleFields.RouteTableTime.ContainsDangerousGoods.ToString(), dangerousGoods.ToLower());
            // items stays empty unless the item lookup above ran and found at least one type.
            namesToValues.Add(LogicRuleFields.RouteTableTime.FreightItem.ToString().ToLower(), items.Trim().ToLower()); 
            namesToValues.Add(LogicRuleFields.RouteTableTime.CustomerDataFilterTag.ToString().ToLower(), logicObj.CustomerDataFilterTag.ToLower()); 
            #endregion

            #region Get Route Table Times
            List<RouteTimeObj> returnList = new List<RouteTimeObj>();
            // Exactly one branch runs, checked in this order. A combo holding both from and to
            // tables is therefore treated as a two-table route (index 2), even when a linking
            // route was also recorded.
            if (selectedRoute.FromIdRoute > 0 && selectedRoute.ToIdRoute > 0)
            {
                returnList.Add(GetRouteTableTimesForSingleRoute(new List<long>() { selectedRoute.FromIdRoute, selectedRoute.ToIdRoute }, namesToValues, selectedRoute.FromIsReverse, 2, routeColl));
            }
            else if (selectedRoute.FromIdRoute > 0)
            {
                // A from table alone gets index 1. Only in this case does ExpectedDateTimeUTC read
                // the consignment-date setting, and, when there is one time, the delivery time of
                // day.
                returnList.Add(GetRouteTableTimesForSingleRoute(new List<long>() { selectedRoute.FromIdRoute }, namesToValues, selectedRoute.FromIsReverse, 1, routeColl));
            }
            else if (selectedRoute.LinkIdRoute > 0 && selectedRoute.LinkIdRouteList != null && selectedRoute.LinkIdRouteList.Count > 0)
            {
                // Linked tables get index 2 and the linking route's reverse flag, so their day
                // counts are summed.
                returnList.Add(GetRouteTableTimesForSingleRoute(selectedRoute.LinkIdRouteList, namesToValues, selectedRoute.LinkIsReverse, 2, routeColl));
            }
            else if (selectedRoute.ToIdRoute > 0)
            {
                // A to table alone gets index 3, and its first time supplies the delivery time of
                // day.
                returnList.Add(GetRouteTableTimesForSingleRoute(new List<long>() { selectedRoute.ToIdRoute }, namesToValues, selectedRoute.ToIsReverse, 3, routeColl));
            }
            #endregion

            return returnList;
        }

        /// <summary>
        /// Return the route table if blank or the first one that matches this condition. It is advisable that there is a blank condition only, because Ordering is strict.
        /// </summary>
        /// <param name="idRouteTableList"></param>
        /// <param name="namesToValues"></param>
        /// <param name="isReverse"></param>
        /// <param name="routeIndex"></param>
        /// <param name="routeColl"></param>
        /// <returns></returns>
        public static RouteTimeObj GetRouteTableTimesForSingleRoute(List<long> idRouteTableList, Dictionary<string, Object> namesToValues, bool isReverse, int routeIndex,
            Dictionary<long, List<RouteTableTimes>> routeColl)

        {
            //Extracting multiple logic from different route tables, these Objs are then aggregated to provide the summarised view

            RouteTimeObj retVal = new RouteTimeObj();
            // Keeps at most one time per id in idRouteTableList, in list order. For each table,
            // the first time whose rule matches wins; failing that, the last time with an empty
            // rule; failing that, the table's first time, even though its rule did not match.
            // Example: A (not matched), B (blank), C (not matched) gives B, while A and C alone
            // give A.
            List<RouteTableTimes> routeTimes = new List<RouteTableTimes>();
            // An empty id list returns the default object, whose RouteTimes is null rather than an
            // empty list and whose RouteIndex is 1.
            if (idRouteTableList.Count <= 0) { return retVal; }
            else
            {
                #region Check Route Table Times

                foreach (var idRouteTable in idRouteTableList)
                {
                    // Ids with no active times are skipped, so the result can hold fewer times
                    // than ids.
                    if (routeColl.ContainsKey(idRouteTable))
                    {
                        //only getting 1st item after ordering becuase we want to match 1 rule
                        List<RouteTableTimes> times = routeColl[idRouteTable];
                        bool gotOne = false;
                        RouteTableTimes firstTime = null;
                        foreach (RouteTableTimes time in times)
                        {
                            
                            string logic = time.RouteTableTimeLogic;

                            if (firstTime == null)
                            {
                                firstTime = time;
                            }
                            if (logic == string.Empty)
                            {
                                //an item without logic becomes the fallback item; a later one without logic replaces an earlier one

                                firstTime = time; //this becomes the fallback item
                            }
                            else
                            {
                                // A new LogicTree is created for each rule tested. The rule text
                                // is matched against the lowercased values built by
                                // GetRouteTableTimes.
                                LogicTree.LogicTree logicTree = new LogicTree.LogicTree();

                                if (logicTree.IsMatch(namesToValues, logic))
                                {
                                    routeTimes.Add(time);
                                    gotOne = true;
                                    break;
                                }
                            }
                        }

                        // Lists in routeColl are never empty, so firstTime is set whenever a table
                        // is present. Each present table therefore adds exactly one time, either
                        // matched or fallback.
                        if (!gotOne && firstTime != null)
                        {
                            routeTimes.Add(firstTime);
                        }
                    }
                }
                #endregion
            }
            retVal.IsReverseRoute = isReverse;
            retVal.RouteTimes = routeTimes;
            retVal.RouteIndex = routeIndex;
            return retVal;
        }

        #region Route Table Public Methods

        /// <summary>
        /// Lists the titles of zones linked to idZone by an active linehaul full route for the
        /// client, including idZone itself when any such route exists. Results are cached per
        /// client and zone, and an empty list is cached too.
        /// </summary>
        public static List<string> ListZonesFromCurrentLocation(long idClient, long idZone)
        {
            string cacheKey = string.Format("{0}_{1}", idClient, idZone);

            var item = CacheGlobal.Instance.GetCachedItem(CacheKeys.ListZonesFromCurrentLocation, cacheKey);
            // The type test covers a different kind of object stored under the same key; anything
            // else falls through to a fresh query.
            if (item != null && item is List<string>)
            {
                return (List<string>)item;
            }
            else
            {
                List<string> retVal = new List<string>();
                var q = new RouteTableQuery("q");
                q.Where(q.IdClient.Equal(idClient), q.RouteTableStatus.Equal((int)RouteTableStatus.Active), q.RouteTableType.Equal((int)RouteTableType.FullRoute), q.Or(q.FromIdZone.Equal(idZone), q.ToIdZone.Equal(idZone)));
                // The linehaul display type keeps routes whose display type is null or
                // LinehaulRoute.
                ExtendRateTableQueryBasedOnRequest(idClient, q, RouteTableDisplayType.LinehaulRoute, string.Empty);

                var coll = new RouteTableCollection();
                coll.Load(q);

                List<long> zonesInRoute = new List<long>();
                foreach (var itemRoute in coll)
                {
                    // A null route end is collected as zone 0.
                    if (!zonesInRoute.Contains(itemRoute.FromIdZone.GetValueOrDefault(0)))
                    {
                        zonesInRoute.Add(itemRoute.FromIdZone.GetValueOrDefault(0));
                    }
                    if (!zonesInRoute.Contains(itemRoute.ToIdZone.GetValueOrDefault(0)))
                    {
                        zonesInRoute.Add(itemRoute.ToIdZone.GetValueOrDefault(0));
                    }
                }

                if (zonesInRoute.Count > 0)
                {
                    var qZone = new ZoneQuery();
                    // Titles come back in the zone collection's load order, not in route order.
                    qZone.Where(qZone.IdClient.Equal(idClient), qZone.IdZone.In(zonesInRoute.ToArray()));
                    var collZone = new ZoneCollection();
                    collZone.Load(qZone);

                    foreach (var itemZone in collZone)
                    {
                        retVal.Add(itemZone.ZoneTitle);
                    }
                }
                // 60d is passed as the cache duration, in whatever unit CacheGlobal uses.
                CacheGlobal.Instance.AddToCache(CacheKeys.ListZonesFromCurrentLocation, retVal, 60d, cacheKey);
                return retVal;
            }
        }

        /// <summary>
        /// Adds display type and service level conditions to the query in place. Linehaul requests
        /// keep routes with a null or LinehaulRoute display type. So do transit requests for a
        /// client whose transit and linehaul zone masters share a name. Otherwise only TransitTimes
        /// routes are kept, limited by service level as below.
        /// </summary>
        public static void ExtendRateTableQueryBasedOnRequest(long idClient,RouteTableQuery q, RouteTableDisplayType displayType, string serviceLevel)
        {
            if (displayType == RouteTableDisplayType.LinehaulRoute || displayType == RouteTableDisplayType.LinehaulRouteAndTransitTimes)
            {
                q.Where(q.Or(q.RouteTableDisplayType.IsNull(), q.RouteTableDisplayType.Equal((int)RouteTableDisplayType.LinehaulRoute)));
            }
            else
            {
                // serviceLevel is passed to the transit master lookup, so which filter applies can
                // differ by service level.
                string zone_transit = ZoneHelper.GetTransitTimesZonesMasterName(idClient, serviceLevel);
                string zone_linehaul = ZoneHelper.GetLinehaulZoneMasterName(idClient);

                //GET ROUTE - TRANSIT TIMES
                if (zone_linehaul != zone_transit)
                {
                    q.Where(q.RouteTableDisplayType.Equal((int)RouteTableDisplayType.TransitTimes));
                    // "Default", null and empty all mean routes with no limited service level. Any
                    // other value must equal the stored RouteTableLimitedServiceLevel.
                    if (serviceLevel == null || serviceLevel == "Default" || serviceLevel == "")
                    {
                        q.Where(q.Or(q.RouteTableLimitedServiceLevel.IsNull(), q.RouteTableLimitedServiceLevel.Equal("")));
                    }
                    else
                    {
                        q.Where(q.RouteTableLimitedServiceLevel.Equal(serviceLevel));
                    }
                }
                else
                {
                    q.Where(q.Or(q.RouteTableDisplayType.IsNull(), q.RouteTableDisplayType.Equal((int)RouteTableDisplayType.LinehaulRoute)));
                }
            }
        }

        /// <summary>
        /// Returns the zones that create a possible sequence for the zones. A is from, R is to and S and T are created zones. A,B,C,D,S,R or A,B,C,D,T,R
        /// </summary>
        /// <param name="fromIdZone"></param>
        /// <param name="toIdZone"></param>
        /// <returns></returns>
        public static List<long> GetPossibleZonesInRoute(long idClient, long fromIdZone, long toIdZone)
        {
            // Returns the zones that can lie on a journey between two zones for the client. Both
            // ends are included when an active full route joins them in either direction. Every
            // end zone of the tables linked by an active linking route between them is included
            // too. Zones are unique and in the order found, and the list is cached even when
            // empty. Swapping the two zones gives a different cache key.
            string cacheKey = string.Format("{0}_{1}_{2}", fromIdZone, toIdZone, idClient);
            var item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetPossibleZonesInRoute, cacheKey);
            if (item != null && item is List<long>)
            {
                return (List<long>)item;
            }
            else
            {
                List<long> retVal = new List<long>();

                //normal routes
                var irectQuery = new RouteTableQuery();
                irectQuery.Where(irectQuery.IdClient.Equal(idClient),
                        irectQuery.RouteTableStatus.Equal((int)RouteTableStatus.Active),
                        irectQuery.RouteTableType.Equal((int)RouteTableType.FullRoute),
                        irectQuery.Or(
                        irectQuery.And(
                            irectQuery.FromIdZone.Equal(fromIdZone),
                            irectQuery.ToIdZone.Equal(toIdZone))
                        , irectQuery.And(
                            irectQuery.ToIdZone.Equal(fromIdZone),
                           irectQuery.FromIdZone.Equal(toIdZone))
                        )
                        );
                ExtendRateTableQueryBasedOnRequest(idClient, irectQuery, RouteTableDisplayType.LinehaulRoute, string.Empty);

                // GetRecordCount only counts rows. A direct route puts from and then to at the
                // front of the list.
                if (irectQuery.GetRecordCount() > 0)
                {
                    retVal.Add(fromIdZone);
                    retVal.Add(toIdZone);
                }

                //GET FIRST ROUTE TABLE - ONLY ONE LEVEL OF LINKING ROUTES ARE SUPPORTED
                var mainQuery = new RouteTableQuery("q");

                // mainQuery and linkQuery are never loaded on their own. They run as nested IN
                // subqueries inside query.
                mainQuery.Where(mainQuery.IdClient.Equal(idClient),
                        mainQuery.RouteTableStatus.Equal((int)RouteTableStatus.Active),
                        mainQuery.RouteTableType.Equal((int)RouteTableType.LinkingRoute),
                        mainQuery.Or(
                            mainQuery.And(
                                mainQuery.FromIdZone.Equal(fromIdZone),
                                mainQuery.ToIdZone.Equal(toIdZone))
                            , mainQuery.And(
                            mainQuery.ToIdZone.Equal(fromIdZone),
                           mainQuery.FromIdZone.Equal(toIdZone))
                        ));
                ExtendRateTableQueryBasedOnRequest(idClient, mainQuery, RouteTableDisplayType.LinehaulRoute, string.Empty);

                mainQuery.Select(mainQuery.IdRouteTable);

                //GET LINKED ROUTE TABLE ID
                var linkQuery = new RouteTableLinkQuery("q2");
                linkQuery
                     .Where(linkQuery.IdRouteTable.In(mainQuery)
                             ,
                             linkQuery.RouteTableLinkStatus.Equal((int)RouteTableLinkStatus.Active)
                              );
                linkQuery.Select(linkQuery.LinkIdRouteTable);

                var query = new RouteTableQuery("q3");

                // The final query filters on status and display type, but not on client. The
                // client restriction comes through the linking routes in the subquery.
                query
                 .Where(query.IdRouteTable.In(linkQuery)
                 , query.RouteTableStatus.Equal((int)RouteTableStatus.Active)
                  );

                ExtendRateTableQueryBasedOnRequest(idClient, query, RouteTableDisplayType.LinehaulRoute, string.Empty);

                var coll = new RouteTableCollection();
                coll.Load(query);

                foreach (var itemRouteTable in coll)
                {
                    //Padding zone from and to to return, and to eliminate those that doesn't fit in the linking routes
                    if (itemRouteTable.FromIdZone.GetValueOrDefault(0) > 0)
                    {
                        // Zone 0 and zones already present are skipped, so ends added by the
                        // direct route are not repeated.
                        if (!retVal.Contains(itemRouteTable.FromIdZone.GetValueOrDefault(0)))
                        {
                            retVal.Add(itemRouteTable.FromIdZone.GetValueOrDefault(0));
                        }
                    }
                    if (itemRouteTable.ToIdZone.GetValueOrDefault(0) > 0)
                    {
                        if (!retVal.Contains(itemRouteTable.ToIdZone.GetValueOrDefault(0)))
                        {
                            retVal.Add(itemRouteTable.ToIdZone.GetValueOrDefault(0));
                        }
                    }
                }
                CacheGlobal.Instance.AddToCache(CacheKeys.GetPossibleZonesInRoute, retVal, 60d, cacheKey);
                return retVal;
            }
        }

        /// <summary>
        /// Result of GetRoute, which caches it. It holds up to two full route table ids (from and
        /// to) and an optional linking route with its linked table ids. It also holds a reverse
        /// flag for each and the end zones of the from and to tables.
        /// </summary>
        [System.Serializable]
        public class RouteComboObj
        {
            /// <summary>
            /// Starts with no routes, forward flags and an empty link list, so LinkIdRouteList can
            /// be appended to directly.
            /// </summary>
            public RouteComboObj()
            {
                //For zone switch to know the lineup to return as FromIdRoute and ToIdRoute
                HelperFrom_FromIdZone = 0;
                HelperFrom_ToIdZone = 0;
                HelperTo_FromIdZone = 0;
                HelperTo_ToIdZone = 0;

                //END

                FromIdRoute = 0;
                ToIdRoute = 0;
                FromIsReverse = false;
                LinkIdRoute = 0;

                ToIsReverse = false;
                LinkIsReverse = false;

                LinkIdRouteList = new List<long>();
            }
            /// <summary>
            /// Will get row where this value is matched in a record
            /// </summary>
            public long FromIdRoute { get; set; }
            /// <summary>
            /// Will get row where this value is matched in a record
            /// </summary>
            public long ToIdRoute { get; set; }
            /// <summary>
            /// Id of the linking route table that joined the from and to tables. It is 0 for a
            /// direct route.
            /// </summary>
            public long LinkIdRoute { get; set; }
            //this is basically what linkIdRoute will return. this is to toggle all linking route table records while info screen is erroring out.
            public List<long> LinkIdRouteList { get; set; }
            /// <summary>
            /// If yes IdToZone will be matched against, then from is used to match to ToIdRoute. Else IdFromZone will be matched against, the IdToZone is ToIdRoute.
            /// </summary>
            public bool FromIsReverse { get; set; }
            /// <summary>
            /// GetRouteTableTimes passes ToIsReverse for a to-only route and LinkIsReverse for
            /// linked tables. ExpectedDateTimeUTC then picks the Return day columns when the flag
            /// is set.
            /// </summary>
            public bool ToIsReverse { get; set; }
            public bool LinkIsReverse { get; set; }
            //Helper Fields, these fields are used for display purpose.
            public long HelperFrom_FromIdZone { get; set; }
            /// <summary>
            /// GetRoute also reads these end zones when it checks, through a linking route, which
            /// table touches the origin and which touches the destination.
            /// </summary>
            public long HelperFrom_ToIdZone { get; set; }
            public long HelperTo_FromIdZone { get; set; }
            public long HelperTo_ToIdZone { get; set; }
            //END
        }

        /// <summary>
        /// Route table times chosen for one route, with a reverse flag and an index. The index is 1
        /// for a from table alone, 2 for a from-and-to pair or linked tables, and 3 for a to table
        /// alone.
        /// </summary>
        public class RouteTimeObj
        {
            public RouteTimeObj()
            {
                // RouteTimes stays null unless GetRouteTableTimesForSingleRoute assigns a list.
                this.RouteTimes = null;
                this.IsReverseRoute = false;
                this.RouteIndex = 1;
            }

            public List<RouteTableTimes> RouteTimes { get; set; }
            public bool IsReverseRoute { get; set; }
            public int RouteIndex { get; set; }
        }

        #endregion

        #region Route Table Public Private Methods

        /// <summary>
        /// Finds the route tables that join fromIdZone and toIdZone for a client and service level.
        /// It first looks for a direct active full route in either direction, by ascending
        /// priority. Failing that, it looks for a linking route between the two zones whose linked
        /// tables are full routes touching each end. Found routes are cached, but null is not, so a
        /// lane with no route is queried again on every call.
        /// </summary>
        public static RouteComboObj GetRoute(long fromIdZone, long toIdZone, long idClient, string serviceLevel)
        {
            //Handling Null Reference Exception
            if (serviceLevel == null)
            {
                // Null and empty service levels share one cache key and one filter.
                serviceLevel = string.Empty;
            }

            // The key keeps the requested service level, even when the lookup below falls back to
            // none.
            string cacheKey = string.Format("{0}_{1}_{2}_{3}", fromIdZone, toIdZone, idClient, serviceLevel);
            var item = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetRoute, cacheKey);
            if (item != null && item is RouteComboObj)
            {
                return (RouteComboObj)item;
            }
            else
            {
                RouteComboObj retVal = null;
                //FIRST ROUTE - IF AVAILABLE JUST RETURN right away
                var q = new RouteTableQuery();
                // One query fetches every active full route that touches either zone at either
                // end. The exact match and the single-end candidates come from the same rows.
                q.Where(q.IdClient.Equal(idClient),
                        q.RouteTableStatus.Equal((int)RouteTableStatus.Active),
                        q.Or(
                        q.FromIdZone.Equal(fromIdZone),
                        q.ToIdZone.Equal(toIdZone),
                         q.ToIdZone.Equal(fromIdZone),
                           q.FromIdZone.Equal(toIdZone)),
                        q.RouteTableType.Equal((int)RouteTableType.FullRoute)
                        );

                ExtendRateTableQueryBasedOnRequest(idClient, q, RouteTableDisplayType.TransitTimes, serviceLevel);
                // The lowest RouteTablePriority value is tried first.
                q.OrderBy(q.RouteTablePriority.Ascending);

                var coll = new RouteTableCollection();
                coll.Load(q);


                //2nd run this with no servicelevel filter
                if (coll.Count <= 0 && serviceLevel != string.Empty)
                {
                    // When this fallback finds rows, serviceLevel is cleared, which also widens
                    // the linking route query further down.
                    q = new RouteTableQuery();
                    q.Where(q.IdClient.Equal(idClient),
                            q.RouteTableStatus.Equal((int)RouteTableStatus.Active),
                            q.Or(
                            q.FromIdZone.Equal(fromIdZone),
                            q.ToIdZone.Equal(toIdZone),
                             q.ToIdZone.Equal(fromIdZone),
                               q.FromIdZone.Equal(toIdZone)),
                            q.RouteTableType.Equal((int)RouteTableType.FullRoute)
                            );

                    ExtendRateTableQueryBasedOnRequest(idClient, q, RouteTableDisplayType.TransitTimes, "");
                    q.OrderBy(q.RouteTablePriority.Ascending);

                    coll = new RouteTableCollection();
                    coll.Load(q);
                    if (coll.Count > 0) serviceLevel = string.Empty;
                }

                Dictionary<long, RouteComboObj> routeDict = new Dictionary<long, RouteComboObj>();

                // First pass: the first row by priority that joins the two zones exactly. A row
                // running from the destination to the origin is kept as the from table with
                // FromIsReverse set.
                foreach (var item1 in coll)
                {
                    if (item1.FromIdZone.GetValueOrDefault(0) == fromIdZone && item1.ToIdZone.GetValueOrDefault(0) == toIdZone)
                    {
                        retVal = new RouteComboObj() { FromIdRoute = item1.IdRouteTable, HelperFrom_FromIdZone = item1.FromIdZone.GetValueOrDefault(0), HelperFrom_ToIdZone = item1.ToIdZone.GetValueOrDefault(0) };
                        break;
                    }
                    else if (item1.FromIdZone.GetValueOrDefault(0) == toIdZone && item1.ToIdZone.GetValueOrDefault(0) == fromIdZone)
                    {
                        retVal = new RouteComboObj() { FromIdRoute = item1.IdRouteTable, HelperFrom_FromIdZone = item1.FromIdZone.GetValueOrDefault(0), HelperFrom_ToIdZone = item1.ToIdZone.GetValueOrDefault(0) };
                        retVal.FromIsReverse = true;
                        break;
                    }
                }

                //SECOND PASS
                if (retVal == null)
                {
                    // Second pass: every row touching the origin or destination gets its own new
                    // RouteComboObj in routeDict, keyed by its table id, for the linking step to
                    // look up. A new combo has both ids at zero, so each row is recorded as a
                    // single from or to table together with its end zones.
                    foreach (RouteTable itemRouteTable in coll)
                    {
                        if (itemRouteTable.FromIdZone.GetValueOrDefault(0) == fromIdZone || itemRouteTable.FromIdZone.GetValueOrDefault(0) == toIdZone)
                        {
                            RouteComboObj comboItem = new RouteComboObj();
                            routeDict.Add(itemRouteTable.IdRouteTable, comboItem);

                            // isFrom is true when the row starts at the destination. Such a row is
                            // stored as FromIdRoute with ToIsReverse set, while a row starting at
                            // the origin is stored as ToIdRoute.
                            bool isFrom = !(itemRouteTable.FromIdZone.GetValueOrDefault(0) == fromIdZone);
                            long numSearch = isFrom ? fromIdZone : toIdZone;
                            //SEE WHICH ITEM HAS THE ZONE
                            //If isFrom weneed to turn on the reverse flag
                            if (isFrom)
                            {
                                comboItem.ToIsReverse = true;

                                if (comboItem.FromIdRoute <= 0 && comboItem.ToIdRoute <= 0)
                                {
                                    comboItem.FromIdRoute = itemRouteTable.IdRouteTable;
                                    comboItem.HelperFrom_FromIdZone = itemRouteTable.FromIdZone.GetValueOrDefault(0);
                                    comboItem.HelperFrom_ToIdZone = itemRouteTable.ToIdZone.GetValueOrDefault(0);
                                }
                                else if (comboItem.ToIdRoute <= 0 && comboItem.FromIdRoute > 0)
                                {
                                    //Check if fits criteria. If not pad it as link route to a later round. If yes set as from and break
                                    if ((comboItem.FromIsReverse && comboItem.HelperFrom_ToIdZone == numSearch) || (!comboItem.FromIsReverse && comboItem.HelperFrom_FromIdZone == numSearch))
                                    {
                                        //ok is fit, set and break
                                        comboItem.ToIdRoute = itemRouteTable.IdRouteTable;
                                        comboItem.HelperTo_FromIdZone = itemRouteTable.FromIdZone.GetValueOrDefault(0);
                                        comboItem.HelperTo_ToIdZone = itemRouteTable.ToIdZone.GetValueOrDefault(0);
                                        retVal = comboItem;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                comboItem.FromIsReverse = false;
                                //From match
                                if (comboItem.FromIdRoute <= 0 && comboItem.ToIdRoute <= 0)
                                {
                                    comboItem.ToIdRoute = itemRouteTable.IdRouteTable;
                                    comboItem.HelperTo_FromIdZone = itemRouteTable.FromIdZone.GetValueOrDefault(0);
                                    comboItem.HelperTo_ToIdZone = itemRouteTable.ToIdZone.GetValueOrDefault(0);
                                }
                                else if (comboItem.FromIdRoute <= 0 && comboItem.ToIdRoute > 0)
                                {
                                    //Check if fits criteria. If not pad it as link route to a later round. If yes set as from and break
                                    if ((comboItem.ToIsReverse && comboItem.HelperTo_ToIdZone == numSearch) || (!comboItem.ToIsReverse && comboItem.HelperTo_FromIdZone == numSearch))
                                    {
                                        //ok is fit, set and break
                                        comboItem.FromIdRoute = itemRouteTable.IdRouteTable;
                                        comboItem.HelperFrom_FromIdZone = itemRouteTable.FromIdZone.GetValueOrDefault(0);
                                        comboItem.HelperFrom_ToIdZone = itemRouteTable.ToIdZone.GetValueOrDefault(0);
                                        retVal = comboItem;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (itemRouteTable.ToIdZone.GetValueOrDefault(0) == toIdZone || itemRouteTable.ToIdZone.GetValueOrDefault(0) == fromIdZone)
                        {
                            //TO ZONE SLOTING HERE

                            RouteComboObj comboItem = new RouteComboObj();
                            routeDict.Add(itemRouteTable.IdRouteTable, comboItem);

                            // For rows matched only by their To end: a row ending at the origin is
                            // stored as FromIdRoute with FromIsReverse set, and a row ending at
                            // the destination is stored as ToIdRoute.
                            bool isFrom = !(itemRouteTable.ToIdZone.GetValueOrDefault(0) == toIdZone);
                            long numSearch = isFrom ? toIdZone : fromIdZone;
                            //SEE WHICH ITEM HAS THE ZONE
                            //If isFrom weneed to turn on the reverse flag
                            if (isFrom)
                            {
                                comboItem.FromIsReverse = true;

                                if (comboItem.ToIdRoute <= 0 && comboItem.FromIdRoute <= 0)
                                {
                                    comboItem.FromIdRoute = itemRouteTable.IdRouteTable;
                                    comboItem.HelperFrom_ToIdZone = itemRouteTable.ToIdZone.GetValueOrDefault(0);
                                    comboItem.HelperFrom_FromIdZone = itemRouteTable.FromIdZone.GetValueOrDefault(0);
                                }
                                else if (comboItem.FromIdRoute <= 0 && comboItem.ToIdRoute > 0)
                                {
                                    //Check if fits criteria. If not pad it as link route to a later round. If yes set as from and break
                                    if ((comboItem.ToIsReverse && comboItem.HelperTo_FromIdZone == numSearch) || (!comboItem.ToIsReverse && comboItem.HelperTo_ToIdZone == numSearch))
                                    {
                                        //ok is fit, set and break
                                        comboItem.FromIdRoute = itemRouteTable.IdRouteTable;
                                        comboItem.HelperFrom_FromIdZone = itemRouteTable.FromIdZone.GetValueOrDefault(0);
                                        comboItem.HelperFrom_ToIdZone = itemRouteTable.ToIdZone.GetValueOrDefault(0);
                                        retVal = comboItem;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                comboItem.ToIsReverse = false;
                                //From match
                                if (comboItem.ToIdRoute <= 0 && comboItem.FromIdRoute <= 0)
                                {
                                    comboItem.ToIdRoute = itemRouteTable.IdRouteTable;
                                    comboItem.HelperTo_FromIdZone = itemRouteTable.FromIdZone.GetValueOrDefault(0);
                                    comboItem.HelperTo_ToIdZone = itemRouteTable.ToIdZone.GetValueOrDefault(0);
                                }
                                else if (comboItem.ToIdRoute <= 0 && comboItem.FromIdRoute > 0)
                                {
                                    if ((comboItem.FromIsReverse && comboItem.HelperFrom_ToIdZone == numSearch) || (!comboItem.FromIsReverse && comboItem.HelperFrom_FromIdZone == numSearch))
                                    {
                                        comboItem.ToIdRoute = itemRouteTable.IdRouteTable;
                                        comboItem.HelperTo_FromIdZone = itemRouteTable.FromIdZone.GetValueOrDefault(0);
                                        comboItem.HelperTo_ToIdZone = itemRouteTable.ToIdZone.GetValueOrDefault(0);
                                        retVal = comboItem;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                if (retVal == null)
                {
                    //SECOND ROUTES - SEARCH WITHIN LINKED ROUTE TABLE
                    //GET LINKING ROUTE TABLE
                    q = new RouteTableQuery();
                    // Third step: all active linking routes for the client, by priority. Only
                    // those joining the two zones in either direction are examined below.
                    q.Where(q.IdClient.Equal(idClient),
                           q.RouteTableStatus.Equal((int)RouteTableStatus.Active),
                           q.RouteTableType.Equal((int)RouteTableType.LinkingRoute)
                        );

                    // Uses the service level as left by the fallback above, which may have cleared
                    // it.
                    ExtendRateTableQueryBasedOnRequest(idClient, q, RouteTableDisplayType.TransitTimes, serviceLevel);
                    q.OrderBy(q.RouteTablePriority.Ascending);

                    coll = new RouteTableCollection();
                    coll.Load(q);


                    //3) Checking many to many relationships here 
                    foreach (var itemRouteTable in coll)
                    {
                        //is this the routetable in q
                        if (!(itemRouteTable.FromIdZone.GetValueOrDefault(0) == fromIdZone && itemRouteTable.ToIdZone.GetValueOrDefault(0) == toIdZone)
                            && !(itemRouteTable.FromIdZone.GetValueOrDefault(0) == toIdZone && itemRouteTable.ToIdZone.GetValueOrDefault(0) == fromIdZone))
                            continue;




                        //now link route always contain a from route and to route. we loop through them to find
                        RouteComboObj lookupFrom = null;
                        RouteComboObj lookupTo = null;

                        // A single link serves as both ends. With two or more links, link priority
                        // 1 gives the from side and priority 2 the to side, each looked up in
                        // routeDict.
                        if (itemRouteTable.RouteTableLinkCollectionByIdRouteTable.Count == 1)
                        {
                            if (routeDict.ContainsKey(itemRouteTable.RouteTableLinkCollectionByIdRouteTable[0].LinkIdRouteTable.GetValueOrDefault(0)))
                            {
                                lookupFrom = routeDict[itemRouteTable.RouteTableLinkCollectionByIdRouteTable[0].LinkIdRouteTable.GetValueOrDefault(0)];
                                lookupTo = lookupFrom;
                            }
                        }
                        else if (itemRouteTable.RouteTableLinkCollectionByIdRouteTable.Count >= 2)
                        {
                            foreach (var itemRouteTableLink in itemRouteTable.RouteTableLinkCollectionByIdRouteTable)
                            {
                                if (itemRouteTableLink.RouteTableLinkPriority == 1)
                                {
                                    if (routeDict.ContainsKey(itemRouteTableLink.LinkIdRouteTable.GetValueOrDefault(0)))
                                    {
                                        lookupFrom = routeDict[itemRouteTableLink.LinkIdRouteTable.GetValueOrDefault(0)];
                                    }
                                }
                                else if (itemRouteTableLink.RouteTableLinkPriority == 2)
                                {
                                    if (routeDict.ContainsKey(itemRouteTableLink.LinkIdRouteTable.GetValueOrDefault(0)))
                                    {
                                        lookupTo = routeDict[itemRouteTableLink.LinkIdRouteTable.GetValueOrDefault(0)];
                                    }
                                }
                            }
                            // If a side is still missing, the links are read in collection order.
                            // Each link found in routeDict fills the first empty side, from before
                            // to.
                            if (lookupFrom == null || lookupTo == null)
                            {
                                //this is just to accomodate an error that route link priority is not setup properly. This will handle just if there are 2 linked route (basically the majority of the case for the hundreds of routetables peops are using right now to normalise the linking priority)
                                foreach (var itemRouteTableLink in itemRouteTable.RouteTableLinkCollectionByIdRouteTable)
                                {
                                    if (lookupFrom == null)
                                    {
                                        if (routeDict.ContainsKey(itemRouteTableLink.LinkIdRouteTable.GetValueOrDefault(0)))
                                        {
                                            lookupFrom = routeDict[itemRouteTableLink.LinkIdRouteTable.GetValueOrDefault(0)];
                                        }
                                    }
                                    else if (lookupTo == null)
                                    {
                                        if (routeDict.ContainsKey(itemRouteTableLink.LinkIdRouteTable.GetValueOrDefault(0)))
                                        {
                                            lookupTo = routeDict[itemRouteTableLink.LinkIdRouteTable.GetValueOrDefault(0)];
                                        }
                                    }
                                }
                            }

                        }

                        // A linked table missing from routeDict leaves its side null, and this
                        // linking route is passed over.
                        if (lookupFrom != null && lookupTo != null)
                        {
                            //Check what lookUpFrom is and what lookup to is. lookupFrom can be picked up as a "TO" and vice versa.
                            if (
                                (lookupFrom.FromIdRoute > 0 && ((lookupFrom.FromIsReverse && lookupFrom.HelperFrom_ToIdZone == fromIdZone) || (!lookupFrom.FromIsReverse && lookupFrom.HelperFrom_FromIdZone == fromIdZone)))
                                || (lookupFrom.ToIdRoute > 0 && ((lookupFrom.FromIsReverse && lookupFrom.HelperTo_ToIdZone == fromIdZone) || (!lookupFrom.FromIsReverse && lookupFrom.HelperTo_FromIdZone == fromIdZone)))
                                )
                            {
                                // Forward case: lookupFrom has an end at the origin and lookupTo
                                // an end at the destination, allowing for each table's reverse
                                // flag. The from side's combo becomes the result and takes the to
                                // side's table, flag and end zones.
                                if (
                                    (lookupTo.ToIdRoute > 0 && ((lookupTo.ToIsReverse && lookupTo.HelperTo_FromIdZone == toIdZone) || (!lookupTo.ToIsReverse && lookupTo.HelperTo_ToIdZone == toIdZone)))
                                    || (lookupTo.FromIdRoute > 0 && ((lookupTo.ToIsReverse && lookupTo.HelperFrom_FromIdZone == toIdZone) || (!lookupTo.ToIsReverse && lookupTo.HelperFrom_ToIdZone == toIdZone)))
                                    )
                                {
                                    // retVal is the routeDict entry itself, so these assignments
                                    // change that entry. The first linking route that passes both
                                    // checks ends the search.
                                    retVal = lookupFrom;
                                    retVal.ToIdRoute = lookupTo.ToIdRoute;
                                    retVal.ToIsReverse = lookupTo.ToIsReverse;
                                    retVal.HelperTo_FromIdZone = lookupTo.HelperTo_FromIdZone;
                                    retVal.HelperTo_ToIdZone = lookupTo.HelperTo_ToIdZone;
                                    retVal.LinkIsReverse = false;
                                    retVal.LinkIdRoute = itemRouteTable.IdRouteTable;
                                    // All linked table ids are appended in link order, for
                                    // GetRouteTableTimes to load.
                                    foreach (var itemLink in itemRouteTable.RouteTableLinkCollectionByIdRouteTable)
                                    {
                                        retVal.LinkIdRouteList.Add(itemLink.LinkIdRouteTable.GetValueOrDefault(0));
                                    }

                                    break;
                                }
                            }
                            else if
                                (
                                (lookupFrom.ToIdRoute > 0 && ((lookupFrom.ToIsReverse && lookupFrom.HelperTo_FromIdZone == toIdZone) || (!lookupFrom.ToIsReverse && lookupFrom.HelperTo_ToIdZone == toIdZone)))
                                || (lookupFrom.FromIdRoute > 0 && ((lookupFrom.ToIsReverse && lookupFrom.HelperFrom_FromIdZone == toIdZone) || (!lookupFrom.ToIsReverse && lookupFrom.HelperFrom_ToIdZone == toIdZone)))
                                )
                            {
                                // Reverse case: lookupFrom reaches the destination and lookupTo
                                // the origin. The to side's combo becomes the result, and
                                // LinkIsReverse is set.
                                if (
                                    (lookupTo.FromIdRoute > 0 && ((lookupTo.FromIsReverse && lookupTo.HelperFrom_ToIdZone == fromIdZone) || (!lookupTo.FromIsReverse && lookupTo.HelperFrom_FromIdZone == fromIdZone)))
                                    || (lookupTo.ToIdRoute > 0 && ((lookupTo.FromIsReverse && lookupTo.HelperTo_ToIdZone == fromIdZone) || (!lookupTo.FromIsReverse && lookupTo.HelperTo_FromIdZone == fromIdZone)))
                                    )
                                {
                                    retVal = lookupTo;
                                    retVal.ToIdRoute = lookupFrom.ToIdRoute;
                                    retVal.ToIsReverse = lookupFrom.ToIsReverse;
                                    retVal.LinkIsReverse = true;
                                    // The linking route id and its linked ids are recorded as in
                                    // the forward case.
                                    retVal.LinkIdRoute = itemRouteTable.IdRouteTable;
                                    foreach (var itemLink in itemRouteTable.RouteTableLinkCollectionByIdRouteTable)
                                    {
                                        retVal.LinkIdRouteList.Add(itemLink.LinkIdRouteTable.GetValueOrDefault(0));
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }

                // Only found routes are cached, with 360d as the duration, against 60d for the
                // zone lists.
                if (retVal != null)
                {
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetRoute, retVal, 360d, cacheKey);
                }
                return retVal;
            }
        }

        #region Scan validation logics
        /// <summary>
        /// Accepts every headport scan; neither argument is read.
        /// </summary>
        public static bool ValidHeadportScan(RouteTableLogicObj logicObj, long idZone)
        {
            return true;
        }

        /// <summary>
        /// Accepts every agent scan; neither argument is read.
        /// </summary>
        public static bool ValidAgentScan(RouteTableLogicObj logicObj, long idClientAgent)
        {
            return true;
        }
        #endregion
        #endregion


        #endregion
    }
}
