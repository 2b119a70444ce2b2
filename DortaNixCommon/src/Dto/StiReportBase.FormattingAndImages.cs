/*
 * Supplies helper methods for Stimulsoft report expressions: most take loosely typed object
 * values, check for null and for the expected boxed type, and return a display string, an Image or
 * null. Currency and date helpers read report state (IdClient, TimeCulture), and the date
 * formatters all build their culture through UpdateTimeCultureDto, which copies the report's
 * TimeCulture and can swap in a zone's time zone. Logo loaders read one client logo column with
 * EntitySpaces queries, falling back from an agent to the report client to the system client, and
 * pass the file id to LoadImage. CreateTollManifest2D pages manifest consignment ids, joins their
 * consignments, active items and suburbs, and serializes the grouped result. GetConsignmentRowColl
 * reuses the consignmentColl field when the same consignment is asked for again.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using System.Drawing;
using System.IO;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools.Maps;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : Stimulsoft.Report.StiReport
    {
        #region Toll2DManifest

        /// <summary>
        /// Builds the serialized Toll 2D manifest payload for one printed page of a manifest. It
        /// returns an empty string whenever an input is missing or non-positive, or when the
        /// requested page holds no active consignments, so a report can bind it directly without
        /// extra checks.
        /// </summary>
        protected string CreateTollManifest2D(object idManifest, object manifestNumber, object pageNumber, object totalPages, object jobsPerPage, object businessUnit)
        {
            string retVal = string.Empty;

            // businessUnit is the only argument allowed to be null; every other argument must be
            // present or the empty result is returned.
            if (idManifest != null && manifestNumber != null && pageNumber != null && totalPages != null && jobsPerPage != null)
            {
                long id = idManifest.ToString().ToLong(0);

                // The id is parsed from its string form, so a boxed int, long or numeric string
                // all work; a non-positive result skips all database work.
                if (id > 0)
                {
                    string manifestNo = manifestNumber.ToString();
                    // A missing business unit is written into the payload as "E".
                    string bu = businessUnit == null ? "E" : businessUnit.ToString();
                    int currPage = pageNumber.ToString().ToInt(0);
                    int jobPage = jobsPerPage.ToString().ToInt(0);
                    int totalP = totalPages.ToString().ToInt(0);
                    // Page number, jobs per page and total pages must all be positive; for example
                    // pageNumber 0 returns an empty string even for a valid manifest.
                    if (currPage > 0 && jobPage > 0 && totalP > 0)
                    {
                        Toll2DManifestDto data = new Toll2DManifestDto();
                        data.man = new Toll2DManifest2Dto();
                        data.man.bu = bu;
                        data.man.seq = currPage;
                        data.man.tot = totalP;
                        data.man.mid = manifestNo;

                        // First query: only the ids of the active consignments on this manifest,
                        // in row-sort order with the id as tie-breaker, so paging picks a stable
                        // slice of rows.
                        ManifestConsignmentQuery manifestConsignmentQuery = new ManifestConsignmentQuery("q");
                        manifestConsignmentQuery.Where(
                                manifestConsignmentQuery.IdManifest.Equal(id),
                                manifestConsignmentQuery.ManifestConsignmentStatus.Equal(DortaNix.Common.Enumerator.ManifestConsignmentStatus.Active.ToInt())
                            );
                        manifestConsignmentQuery.OrderBy(
                                manifestConsignmentQuery.ManifestConsignmentRowSort.Ascending,
                                manifestConsignmentQuery.IdManifestConsignment.Ascending
                            );
                        // EntitySpaces paging picks the slice for this page; for example page 2
                        // with 10 jobs per page selects rows 11 to 20 of the ordered list.
                        manifestConsignmentQuery.es.PageNumber = currPage;
                        manifestConsignmentQuery.es.PageSize = jobPage;
                        manifestConsignmentQuery.Select(manifestConsignmentQuery.IdManifestConsignment);
                        List<long> ids = new List<long>();

                        ManifestConsignmentCollection manifestConsignments = new ManifestConsignmentCollection();
                        manifestConsignments.Load(manifestConsignmentQuery);

                        foreach (ManifestConsignment item in manifestConsignments)
                        {
                            ids.Add(item.IdManifestConsignment);
                        }

                        // An empty id list means the page is past the end of the manifest (or the
                        // manifest has no active rows), and the method returns the empty string.
                        if (ids.Count > 0)
                        {
                            ManifestConsignmentQuery manifestConsignmentQuery2 = new ManifestConsignmentQuery("qA");
                            manifestConsignmentQuery2.Where(
                                    manifestConsignmentQuery2.IdManifestConsignment.In(ids.ToArray())
                                );

                            ConsignmentQuery consignmentQuery = new ConsignmentQuery("q2");
                            ConsignmentItemQuery consignmentItemQuery = new ConsignmentItemQuery("q3");
                            SuburbsQuery suburbsQuery = new SuburbsQuery("q4");
                            // Second query: the ids collected above are joined to their
                            // consignment, their active items and the receiver suburb; left joins
                            // keep a manifest row even when a joined record is missing.
                            manifestConsignmentQuery2.LeftJoin(consignmentQuery).On(manifestConsignmentQuery2.IdConsignment.Equal(consignmentQuery.IdConsignment));

                            // The item status test sits in the join condition rather than the
                            // Where clause, so a consignment with no active items still returns
                            // one row instead of dropping out.
                            manifestConsignmentQuery2.LeftJoin(consignmentItemQuery).On(
                                    manifestConsignmentQuery2.IdConsignment.Equal(consignmentItemQuery.IdConsignment),
                                    consignmentItemQuery.ConsignmentItemStatus.Equal(DortaNix.Common.Enumerator.ConsignmentItemStatus.Active.ToInt())
                                );

                            // The suburb join uses the consignment alias, so it depends on the
                            // consignment join above being in place.
                            manifestConsignmentQuery2.LeftJoin(suburbsQuery).On(consignmentQuery.ReceiverIdSuburb.Equal(suburbsQuery.IdSuburb));

                            manifestConsignmentQuery2.Select(
                                    manifestConsignmentQuery2.IdManifestConsignment,
                                    manifestConsignmentQuery2.IdConsignment,
                                    consignmentQuery.ConsignmentNumber,
                                    consignmentItemQuery.ConsignmentScanCode,
                                    suburbsQuery.Suburb,
                                    suburbsQuery.Postcode
                                );

                            ManifestConsignmentCollection manifestConsignmentsColl = new ManifestConsignmentCollection();
                            manifestConsignmentsColl.Load(manifestConsignmentQuery2);
                            // The joins return one row per active item, so a consignment with
                            // three items arrives three times; this dictionary keyed by
                            // IdConsignment collapses them into one payload entry.
                            Dictionary<long, Toll2DManifest3Dto> dictList = new Dictionary<long, Toll2DManifest3Dto>();

                            foreach (ManifestConsignment type in manifestConsignmentsColl)
                            {
                                Toll2DManifest3Dto item;

                                // A null IdConsignment is keyed as 0, so any such rows would share
                                // a single entry.
                                if (dictList.ContainsKey(type.IdConsignment.GetValueOrDefault(0)) == false)
                                {
                                    item = new Toll2DManifest3Dto();

                                    // The joined columns are read by column name because they are
                                    // not typed properties of ManifestConsignment.
                                    item.cid = type.GetColumn(ConsignmentMetadata.ColumnNames.ConsignmentNumber, "").ToString();
                                    item.sub = type.GetColumn(SuburbsMetadata.ColumnNames.Suburb, "").ToString();
                                    item.pcd = type.GetColumn(SuburbsMetadata.ColumnNames.Postcode, "").ToString();

                                    data.man.con.Add(item);
                                    dictList.Add(type.IdConsignment.GetValueOrDefault(0), item);
                                }
                                else
                                    item = dictList[type.IdConsignment.GetValueOrDefault(0)];

                                // Each joined row adds its item scan code to the consignment's iid
                                // list, so iid ends up with one value per row of that consignment.
                                string scanCode = type.GetColumn(ConsignmentItemMetadata.ColumnNames.ConsignmentScanCode, 0L).ToString();
                                item.iid.Add(scanCode);
                            }

                            // Serialization only runs when at least one page id was found;
                            // otherwise retVal keeps its empty default.
                            retVal = data.Serialize();
                        }
                    }
                }
            }

            return retVal;
        }

        #endregion Toll2DManifest

        #region Currency Formatting

        /// <summary>
        /// Overloads taking an int currency code skip the client setup lookup and format in the
        /// given currency, with 2 decimal places unless told otherwise.
        /// </summary>
        protected string FormatCurrency(object val, int currencyInt)
        {
            return FormatCurrency(val, currencyInt, 2);
        }

        protected string FormatCurrency(object val, int currencyInt, int decimalPlaces)
        {
            // The int is converted to CurrencyType before formatting. Null val is not checked
            // here; in CurrencyFormat it reaches val.ToString(), whose exception is caught, so the
            // result is an empty string.
            CurrencyType currency = currencyInt.ToEnum<CurrencyType>();
            return CurrencyFormat(val, currency, false, decimalPlaces);
        }

        protected string FormatCurrency(object val)
        {
            return FormatCurrency(val, false);
        }

        protected string FormatCurrency(object val, bool hideIfZero)
        {
            return FormatCurrency(val, hideIfZero, 2);
        }

        /// <summary>
        /// Null returns an empty string before any database lookup. Otherwise the currency comes
        /// from the report client's setup, using AUD when no setup is found.
        /// </summary>
        protected string FormatCurrency(object val, bool hideIfZero, int decimalPlaces)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                CurrencyType currency = CurrencyType.AUD;
                long clientId = IdClient;
                // The client id is passed as both arguments, and the lookup runs again on every
                // call.
                ClientSetupSettingsDto clientSetup = ClientHelper.GetClientSetupSettings(clientId, clientId);
                if (clientSetup != null)
                {
                    currency = clientSetup.CurrencyClientCharges;
                }

                return CurrencyFormat(val, currency, hideIfZero, decimalPlaces);
            }
        }

        /// <summary>
        /// Shared formatter for all FormatCurrency overloads. Decimals go through CurrencyValueDto
        /// with the requested decimal places, ints get the currency symbol prefixed and ignore
        /// decimalPlaces, and any other type is returned as its ToString text. Any exception yields
        /// an empty string.
        /// </summary>
        private string CurrencyFormat(object val, CurrencyType currency, bool hideIfZero, int decimalPlaces)
        {
            try
            {
                if (val is decimal)
                {
                    decimal inner = (decimal)val;
                    if (inner == 0 && hideIfZero)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        CurrencyValueDto currentPrice = new CurrencyValueDto(currency, inner, decimalPlaces);
                        return currentPrice.ToString(false);
                    }
                }
                else if (val is int)
                {
                    int inner = (int)val;
                    if (inner == 0 && hideIfZero)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        // The int branch only prefixes the symbol; for example 25 in a dollar
                        // currency gives the symbol followed by "25", with no decimal part or
                        // grouping.
                        return HelperMethods.GetCurrencySymbol(currency) + inner.ToString();
                    }
                }
                else
                {
                    return val.ToString(); //invalid type passed in
                }
            }
            catch (Exception)
            {
                //continue out
            }

            // Only reached when an exception was caught above.
            return string.Empty;
        }

        #endregion Currency Formatting

        #region Hours

        /// <summary>
        /// val is treated as a boxed decimal number of hours; for example 1.5 becomes 5400 seconds
        /// before being passed to the shared display helper. A value of any other boxed type makes
        /// the cast throw, because nothing here catches it.
        /// </summary>
        protected string FormatHours(object val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                return HelperMethods.ConvertDortaNixTimeSecondsToDisplay(((Decimal)val) * 3600);
            }
        }

        /// <summary>
        /// Same display path as FormatHours, but val is already a boxed decimal count of seconds.
        /// </summary>
        protected string FormatSeconds(object val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                return HelperMethods.ConvertDortaNixTimeSecondsToDisplay((Decimal)val);
            }
        }

        #endregion Hours

        #region DriverAgentAssignment

        /// <summary>
        /// Returns the name of the current assignee only when that assignee is an agent; a driver
        /// assignment, no assignment, or an id that is not a boxed long (a boxed int fails the type
        /// test) gives an empty string.
        /// </summary>
        protected string CurrentAssignedDriverAgent(object idConsignment)
        {
            if (idConsignment is long)
            {
                ConsignmentAssignmentDriverAgentDto imp = ConsignmentHelper.GetCurrentConsignmentAgentDriverAssignment((long)idConsignment, IdClient);

                if (imp != null)
                {
                    if (imp.CurrentAssignmentType == ConsignmentAssignmentDriverAgent.Agent)
                    {
                        return imp.Name;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }

            return string.Empty;
        }

        #endregion DriverAgentAssignment

        #region StartrackCubicConvert

        /// <summary>
        /// Turns a decimal cubic value into a text of at most five characters for the Startrack
        /// output. Null, zero, any non-decimal type or an exception all give an empty string.
        /// </summary>
        protected string StartrackCubicConvert(object val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                try
                {
                    // The value is multiplied by 1000 and trimmed to have no decimals. If the text
                    // is longer than five characters, "*****" is returned in its place; for
                    // example a six-character result such as "123456" becomes "*****".
                    if (val is decimal)
                    {
                        decimal inner = (decimal)val;
                        if (inner == 0)
                        {
                            return string.Empty;
                        }
                        else
                        {
                            //convert cubes to millicubes
                            inner = inner * 1000;
                            //get rid of any trailing .000
                            string forReturn = inner.TrimZeroWithMinMax(0, 0);
                            //make sure we have got it to 5 characters only
                            if (forReturn.Length > 5)
                            {
                                return "*****";
                            }
                            else
                            {
                                return forReturn;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    //continue out
                }
            }

            return string.Empty;
        }

        #endregion StartrackCubicConvert

        #region NumberFormat

        protected string FormatNumber(object val)
        {
            return FormatNumber(val, false);
        }

        protected string FormatNumber(object val, bool hideIfZero)
        {
            return FormatNumber(val, hideIfZero, 4);
        }

        /// <summary>
        /// Decimals are trimmed of trailing zeros with at most maxDecimals places (4 by default),
        /// ints are printed as they are, and any other type is returned as its ToString text.
        /// </summary>
        protected string FormatNumber(object val, bool hideIfZero, object maxDecimals)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                try
                {
                    if (val is decimal)
                    {
                        int wantedMaxDecimals = 4;
                        // Only a boxed int overrides the default; a long or a string passed as
                        // maxDecimals is ignored and 4 places are used.
                        if (maxDecimals != null && maxDecimals is int)
                        {
                            wantedMaxDecimals = (int)maxDecimals;
                        }

                        decimal inner = (decimal)val;
                        if (inner == 0 && hideIfZero)
                        {
                            return string.Empty;
                        }
                        else
                        {
                            //get rid of any trailing .000
                            return inner.TrimZeroWithMinMax(wantedMaxDecimals, 0);
                        }
                    }
                    else if (val is int)
                    {
                        int inner = (int)val;
                        if (inner == 0 && hideIfZero)
                        {
                            return string.Empty;
                        }
                        else
                        {
                            return inner.ToString();
                        }
                    }
                    else
                    {
                        // Reached for any type that is neither decimal nor int; exceptions from
                        // the branches above fall through to the empty string below.
                        return val.ToString(); //invalid type passed in
                    }
                }
                catch (Exception)
                {
                    //continue out
                }

                return string.Empty;
            }
        }

        #endregion

        #region Round

        /// <summary>
        /// Rounds passed in object to nearest int above or stays the same if already int
        /// </summary>
        protected object RoundDecimalUp(object val)
        {
            // Null and non-decimal values are returned unchanged, as is the original decimal if
            // the rounding helper throws, so callers always get a value back.
            if (val == null)
            {
                return val;
            }
            else
            {
                try
                {
                    if (val is decimal)
                    {
                        return HelperMethods.RoundDecimal((decimal)val, RoundingOptions.AlwaysRoundUp);
                    }
                }
                catch
                {
                }

                return val;
            }
        }

        #endregion

        #region RemoveEmptyLines

        /// <summary>
        /// Takes a text string and strips out any blank lines and concatenates the rest together.
        /// </summary>
        protected string RemoveEmptyLines(object val)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                // val must be a string, or the cast throws. The text is tokenized on '\n' and each
                // piece is trimmed, so "\r\n" line endings and surrounding spaces are removed too.
                List<string> tokens = ((string)val).Tokenize('\n');

                string toReturn = string.Empty;
                List<string> prevNarrations = new List<string>();

                foreach (string s in tokens)
                {
                    string cleaned = s.Trim();

                    if (cleaned != string.Empty)
                    {
                        //strip out Host ConNo
                        if (cleaned.Contains("[") && cleaned.Contains("]"))
                        {
                            // Only the first "[" and the first "]" are used, so a line with two
                            // bracketed parts loses only the first; for example "Pick up [ABC123]
                            // rear" becomes "Pick up  rear". Then Replace also removes any later
                            // copies of that exact bracketed text.
                            int last = cleaned.IndexOf("[");
                            int tracker = cleaned.IndexOf("]");
                            if (tracker > last)
                            {
                                string toStrip = cleaned.Substring(last, tracker - last + 1);
                                cleaned = cleaned.Replace(toStrip, "").Trim();
                            }
                        }
                        // Comparison happens after the bracket has been removed, so two lines that
                        // differ only in their bracketed part count as duplicates and only the
                        // first is kept.
                        if (prevNarrations.Contains(cleaned) == false)
                        {
                            //check for duplicates, Most of our host imported entries test the GUID and in that case
                            //add this check for any found
                            prevNarrations.Add(cleaned);

                            //build return
                            toReturn = toReturn
                                + (toReturn == string.Empty ? string.Empty : Environment.NewLine)
                                + cleaned;
                        }
                    }
                }

                return toReturn;
            }
        }

        #endregion

        #region FormatDate FormatDateTime etc

        /// <summary>
        /// Overloads without a zone pass 0L, which UpdateTimeCultureDto treats as no zone, so the
        /// report's own culture and time zone are used.
        /// </summary>
        protected string FormatDate(object val)
        {
            return FormatDate2(val, 0L);
        }

        protected string FormatDate2(object val, object idZone)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                // The culture object is built before the type check, so a zone id still triggers
                // its time-zone lookup even when val is not a DateTime.
                TimeCultureDto dto = UpdateTimeCultureDto(idZone);

                if (val is DateTime)
                {
                    return ((DateTime)val).ToString_SimpleDate(dto);
                }
                else
                {
                    // A value that is not a DateTime is rendered as its type name rather than
                    // throwing, so a wrong binding shows up visibly on the report.
                    return val.GetType().ToString(); //invalid type passed in
                }
            }
        }

        /// <summary>
        /// Returns a new TimeCultureDto with the report's Culture and UserTimeZone copied in, so
        /// changing the zone for one call does not change the report's TimeCulture property. A
        /// positive zone id swaps in that zone's time zone when ZoneHelper returns a non-empty id.
        /// </summary>
        private TimeCultureDto UpdateTimeCultureDto(object idZone)
        {
            TimeCultureDto tmpTimeCulture = new TimeCultureDto
            {
                Culture = TimeCulture.Culture,
                UserTimeZone = TimeCulture.UserTimeZone
            };

            if (idZone != null)
            {
                long idZoneLocal = idZone.ToString().ToLong(0);
                if (idZoneLocal > 0)
                {
                    string timeZoneId = ZoneHelper.GetZoneTimeZone(IdClient, idZoneLocal);

                    if (timeZoneId != null && timeZoneId != string.Empty)
                    {
                        // FindSystemTimeZoneById throws when the id is not a known system time
                        // zone, and nothing here catches it, so the formatting call fails.
                        tmpTimeCulture.UserTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
                    }
                }
            }

            return tmpTimeCulture;
        }

        /// <summary>
        /// Moves a DateTime forward (positive dayCount) or backward (negative) by the given number
        /// of business days, skipping Saturdays, Sundays and the client's public holidays. The time
        /// of day is kept; dayCount 0 returns the date unchanged, and null or a non-DateTime gives
        /// null.
        /// </summary>
        protected object AddBusinessDays(object val, int dayCount)
        {
            if (val == null)
            {
                return null;
            }
            else
            {
                if (val is DateTime)
                {
                    DateTime value = (DateTime)val;
                    // Each pass steps one day, uses up one unit of dayCount, then keeps stepping
                    // in the same direction until it lands on a business day.
                    while (dayCount != 0)
                    {
                        if (dayCount > 0)
                        {
                            value = value.AddDays(1);
                            dayCount--;
                            // For example Friday with dayCount 1 steps to Saturday, then skips
                            // Sunday and lands on Monday, moving further if Monday is a public
                            // holiday.
                            while (value.DayOfWeek == DayOfWeek.Saturday || value.DayOfWeek == DayOfWeek.Sunday || PublicHolidayHelper.IsPublicHoliday(value, IdClient))
                            {
                                value = value.AddDays(1);
                            }
                        }
                        else
                        {
                            // Going back works the same way: Monday with dayCount -1 steps to
                            // Sunday, then skips back past Saturday to Friday.
                            value = value.AddDays(-1);
                            dayCount++;
                            while (value.DayOfWeek == DayOfWeek.Saturday || value.DayOfWeek == DayOfWeek.Sunday || PublicHolidayHelper.IsPublicHoliday(value, IdClient))
                            {
                                value = value.AddDays(-1);
                            }
                        }
                    }

                    return value;
                }
            }

            return null;
        }

        /// <summary>
        /// Passes the current UTC time through the default date-time formatter, which uses the
        /// report culture and no zone override.
        /// </summary>
        protected string DateTimeNow()
        {
            return FormatDateTime(DateTime.UtcNow);
        }

        /// <summary>
        /// Formats with the given .NET format string only; TimeCulture and zones are not applied,
        /// so the current thread culture decides names and separators.
        /// </summary>
        protected string FormatDateTime(object val, string formatString)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                if (val is DateTime)
                {
                    return ((DateTime)val).ToString(formatString);
                }
                else
                {
                    return val.GetType().ToString(); //invalid type passed in
                }
            }
        }

        protected string FormatDateTime(object val)
        {
            return FormatDateTime2(val, 0L);
        }

        /// <summary>
        /// The trailing true is passed through to the date-time extension together with the
        /// zone-aware culture object.
        /// </summary>
        protected string FormatDateTime2(object val, object idZone)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                TimeCultureDto dto = UpdateTimeCultureDto(idZone);

                if (val is DateTime)
                {
                    return ((DateTime)val).ToString_SimpleDateTime(dto, true);
                }
                else
                {
                    return val.GetType().ToString(); //invalid type passed in
                }
            }
        }

        protected string FormatDateLong(object val)
        {
            return FormatDateLong2(val, 0L);
        }

        /// <summary>
        /// Long-date form of FormatDate2, using the same zone-aware culture built above.
        /// </summary>
        protected string FormatDateLong2(object val, object idZone)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                TimeCultureDto dto = UpdateTimeCultureDto(idZone);

                if (val is DateTime)
                {
                    return ((DateTime)val).ToString_LongDate(dto);
                }
                else
                {
                    return val.GetType().ToString(); //invalid type passed in
                }
            }
        }

        protected string FormatDateTimeLong(object val)
        {
            return FormatDateTimeLong2(val, 0L);
        }

        /// <summary>
        /// Long date-and-time form, following the same null, zone and wrong-type rules as the other
        /// formatters.
        /// </summary>
        protected string FormatDateTimeLong2(object val, object idZone)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                TimeCultureDto dto = UpdateTimeCultureDto(idZone);

                if (val is DateTime)
                {
                    return ((DateTime)val).ToString_LongDateTime(dto);
                }
                else
                {
                    return val.GetType().ToString(); //invalid type passed in
                }
            }
        }

        protected string FormatTime(object val)
        {
            return FormatTime2(val, 0L);
        }

        /// <summary>
        /// Time-only form; like FormatDateTime2 it passes true to its extension method together
        /// with the culture.
        /// </summary>
        protected string FormatTime2(object val, object idZone)
        {
            if (val == null)
            {
                return string.Empty;
            }
            else
            {
                TimeCultureDto dto = UpdateTimeCultureDto(idZone);

                if (val is DateTime)
                {
                    return ((DateTime)val).ToString_Time(dto, true);
                }
                else
                {
                    return val.GetType().ToString(); //invalid type passed in
                }
            }
        }

        #endregion

        #region Images

        /// <summary>
        /// Resolves a file-location id to a path and loads the image from disk. A null id or a file
        /// missing from disk gives null instead of an exception.
        /// </summary>
        protected Image LoadImage(long? id)
        {
            if (id.HasValue == false)
            {
                return null;
            }
            else
            {
                // The location object is built with a null UserSecurityDto, so the path comes from
                // the id alone.
                FileLocationDto file = new FileLocationDto((UserSecurityDto)null, id.Value);

                if (File.Exists(file.FullPath))
                {
                    return Image.FromFile(file.FullPath);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns a static map image for a coordinate pair, or null when either value is missing
        /// or parses to zero; a point exactly on the equator or the prime meridian is therefore
        /// also treated as missing.
        /// </summary>
        protected Image LoadGpsMap(object lat, object lng)
        {
            if (lat == null || lng == null)
            {
                return null;
            }
            else
            {
                decimal iLat = lat.ToString().ToDecimal(0);
                decimal iLng = lng.ToString().ToDecimal(0);
                if (iLat == 0 || iLng == 0)
                {
                    return null;
                }
                else
                {
                    // The helper returns a file path for the map, and the image is only loaded if
                    // that file exists on disk.
                    string fileNameAndPath = HelperMethods.GetStaticMap(IdClient, new LocationCoord { Lat = iLat, Lng = iLng });
                    if (File.Exists(fileNameAndPath))
                    {
                        return Image.FromFile(fileNameAndPath);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// The first agent is tried alone with no fallback; only if it has no logo does the second
        /// agent get the full chain of second agent, then report client, then system client.
        /// </summary>
        protected Image LoadConsignmentLogo(long? idCustomerAgent, long? idCustomerAgent2nd)
        {
            Image rImage = LoadConsignmentLogo(idCustomerAgent, false);
            if (rImage == null)
            {
                rImage = LoadConsignmentLogo(idCustomerAgent2nd);
            }

            return rImage;
        }

        protected Image LoadConsignmentLogo(long? idCustomerAgent)
        {
            return LoadConsignmentLogo(idCustomerAgent, true);
        }

        /// <summary>
        /// private because don't want to accidentally call this with tryOtherOptions == false
        /// </summary>
        private Image LoadConsignmentLogo(long? idCustomerAgent, bool tryOtherOptions)
        {
            // A null or non-positive agent id skips the agent lookup and goes straight to the
            // fallbacks, if they are allowed.
            ClientCollection collClient = new ClientCollection();
            ClientQuery qClient = new ClientQuery();

            if (idCustomerAgent.GetValueOrDefault(0) > 0)
            {
                qClient.Where(qClient.IdClient.Equal(idCustomerAgent));
                qClient.Select(qClient.IdClient, qClient.ClientLogoConIdFileLocation);
                // A client whose logo column is empty or zero does not stop the search; control
                // falls through to the next option.
                if (collClient.Load(qClient) && collClient.Count > 0)
                {
                    if (collClient[0].ClientLogoConIdFileLocation.GetValueOrDefault(0) > 0)
                    {
                        return LoadImage(collClient[0].ClientLogoConIdFileLocation.GetValueOrDefault(0));
                    }
                }
            }

            // With fallbacks off, a missing agent logo gives null here, which lets the two-agent
            // overload try its second agent before any client fallback.
            if (tryOtherOptions == false)
            {
                return null;
            }

            // Fresh collection and query objects are built for each lookup so conditions from the
            // previous query do not carry over.
            collClient = new ClientCollection();
            qClient = new ClientQuery();

            qClient.Where(qClient.IdClient.Equal(IdClient));
            qClient.Select(qClient.IdClient, qClient.ClientLogoConIdFileLocation);
            if (collClient.Load(qClient) && collClient.Count > 0)
            {
                if (collClient[0].ClientLogoConIdFileLocation.GetValueOrDefault(0) > 0)
                {
                    return LoadImage(collClient[0].ClientLogoConIdFileLocation.GetValueOrDefault(0));
                }
            }

            collClient = new ClientCollection();
            qClient = new ClientQuery();

            // The last fallback is the system client's logo, used when neither the agent nor the
            // report client has one.
            qClient.Where(qClient.IdClient.Equal(Consts.SystemIdClient));
            qClient.Select(qClient.IdClient, qClient.ClientLogoConIdFileLocation);
            if (collClient.Load(qClient) && collClient.Count > 0)
            {
                if (collClient[0].ClientLogoConIdFileLocation.GetValueOrDefault(0) > 0)
                {
                    return LoadImage(collClient[0].ClientLogoConIdFileLocation.GetValueOrDefault(0));
                }
            }

            return null;
        }

        /// <summary>
        /// Same lookup chain as LoadConsignmentLogo, but reading the label logo column instead of
        /// the consignment logo column.
        /// </summary>
        protected Image LoadLabelLogo(long? idCustomerAgent, long? idCustomerAgent2nd)
        {
            Image rImage = LoadLabelLogo(idCustomerAgent, false);
            if (rImage == null)
            {
                rImage = LoadLabelLogo(idCustomerAgent2nd);
            }

            return rImage;
        }

        protected Image LoadLabelLogo(long? idCustomerAgent)
        {
            return LoadLabelLogo(idCustomerAgent, true);
        }

        /// <summary>
        /// private because don't want to accidentally call this with tryOtherOptions == false
        /// </summary>
        private Image LoadLabelLogo(long? idCustomerAgent, bool tryOtherOptions)
        {
            // Mirrors the consignment logo lookup step for step: agent, then report client, then
            // system client, with the agent-only mode stopping after the first step.
            ClientCollection collClient = new ClientCollection();
            ClientQuery qClient = new ClientQuery();

            if (idCustomerAgent.GetValueOrDefault(0) > 0)
            {
                qClient.Where(qClient.IdClient.Equal(idCustomerAgent));
                qClient.Select(qClient.IdClient, qClient.ClientLogoLabelIdFileLocation);
                if (collClient.Load(qClient) && collClient.Count > 0)
                {
                    if (collClient[0].ClientLogoLabelIdFileLocation.GetValueOrDefault(0) > 0)
                    {
                        return LoadImage(collClient[0].ClientLogoLabelIdFileLocation.GetValueOrDefault(0));
                    }
                }
            }

            if (tryOtherOptions == false)
            {
                return null;
            }

            collClient = new ClientCollection();
            qClient = new ClientQuery();

            qClient.Where(qClient.IdClient.Equal(IdClient));
            qClient.Select(qClient.IdClient, qClient.ClientLogoLabelIdFileLocation);
            if (collClient.Load(qClient) && collClient.Count > 0)
            {
                if (collClient[0].ClientLogoLabelIdFileLocation.GetValueOrDefault(0) > 0)
                {
                    return LoadImage(collClient[0].ClientLogoLabelIdFileLocation.GetValueOrDefault(0));
                }
            }

            collClient = new ClientCollection();
            qClient = new ClientQuery();

            qClient.Where(qClient.IdClient.Equal(Consts.SystemIdClient));
            qClient.Select(qClient.IdClient, qClient.ClientLogoLabelIdFileLocation);
            if (collClient.Load(qClient) && collClient.Count > 0)
            {
                if (collClient[0].ClientLogoLabelIdFileLocation.GetValueOrDefault(0) > 0)
                {
                    return LoadImage(collClient[0].ClientLogoLabelIdFileLocation.GetValueOrDefault(0));
                }
            }

            return null;
        }

        /// <summary>
        /// Reads the invoice logo of the system client only, ignoring the report's client.
        /// </summary>
        protected Image LoadTVInvoiceLogo()
        {
            ClientCollection collClient = new ClientCollection();
            ClientQuery qClient = new ClientQuery();

            qClient.Where(qClient.IdClient.Equal(Consts.SystemIdClient));
            qClient.Select(qClient.IdClient, qClient.ClientLogoInvoiceIdFileLocation);
            if (collClient.Load(qClient) && collClient.Count > 0)
            {
                if (collClient[0].ClientLogoInvoiceIdFileLocation.GetValueOrDefault(0) > 0)
                {
                    return LoadImage(collClient[0].ClientLogoInvoiceIdFileLocation.GetValueOrDefault(0));
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the report client's invoice logo, falling back to the system client's when the
        /// report client has none or its file id is zero.
        /// </summary>
        protected Image LoadInvoiceLogo()
        {
            ClientCollection collClient = new ClientCollection();
            ClientQuery qClient = new ClientQuery();

            qClient.Where(qClient.IdClient.Equal(IdClient));
            qClient.Select(qClient.IdClient, qClient.ClientLogoInvoiceIdFileLocation);
            if (collClient.Load(qClient) && collClient.Count > 0)
            {
                if (collClient[0].ClientLogoInvoiceIdFileLocation.GetValueOrDefault(0) > 0)
                {
                    return LoadImage(collClient[0].ClientLogoInvoiceIdFileLocation.GetValueOrDefault(0));
                }
            }

            collClient = new ClientCollection();
            qClient = new ClientQuery();

            qClient.Where(qClient.IdClient.Equal(Consts.SystemIdClient));
            qClient.Select(qClient.IdClient, qClient.ClientLogoInvoiceIdFileLocation);
            if (collClient.Load(qClient) && collClient.Count > 0)
            {
                if (collClient[0].ClientLogoInvoiceIdFileLocation.GetValueOrDefault(0) > 0)
                {
                    return LoadImage(collClient[0].ClientLogoInvoiceIdFileLocation.GetValueOrDefault(0));
                }
            }

            return null;
        }

        #endregion

        #region ConsignmentRows

        /// <summary>
        /// Returns the active row summaries for a consignment. The result is cached in the
        /// consignmentColl field, so repeated calls for the same consignment reuse one database
        /// load.
        /// </summary>
        private ConsignmentRowSummaryCollection GetConsignmentRowColl(long idConsignment)
        {
            // The cache is matched by the first row's consignment id, so a consignment with no
            // active rows leaves an empty collection that is reloaded on every call.
            if (consignmentColl != null && consignmentColl.Count > 0)
            {
                if (consignmentColl[0].IdConsignment == idConsignment)
                {
                    return consignmentColl;
                }
            }

            // On a cache miss the field is replaced, so only the most recently requested
            // consignment's rows are kept.
            ConsignmentRowSummaryQuery qRows = new ConsignmentRowSummaryQuery();
            qRows.Where(
                    qRows.IdConsignment.Equal(idConsignment),
                    qRows.ConsignmentRowSummaryStatus.Equal(DortaNix.Common.Enumerator.ConsignmentItemStatus.Active.ToInt())
                );

            consignmentColl = new ConsignmentRowSummaryCollection();
            consignmentColl.Load(qRows);

            return consignmentColl;
        }

        #endregion
    }
}
