/*
 * Static helper functions that take mostly loosely typed object arguments and return display-ready
 * text, numbers or dates. Some are pure formatters for strings, numbers, times and phone numbers.
 * Others load consignment, consignment row summary, zone value and price detail records through
 * query and collection pairs, then turn them into short summaries. The class has no fields, so
 * calls share no state and can come in any order. Its own call chains are AlphaNumOnlyAndMax
 * truncating through Max, the public freight item summaries delegating to one private loader, and
 * the price title summaries handing off to those loaders when a "Cubic" or "Basic" title appears.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools;

namespace Razor
{
    public static class Methods
    {
        /// <summary>
        /// val must not be null, because ToString is called on it before the ToInt extension parses
        /// the text.
        /// </summary>
        public static int ConvertToInt(object val)
        {
            return val.ToString().ToInt();
        }

        /// <summary>
        /// Same text round trip as ConvertToInt, ending in the ToDecimal extension; a null val
        /// fails on ToString.
        /// </summary>
        public static decimal ConvertToDecimal(object val)
        {
            return val.ToString().ToDecimal();
        }

        /// <summary>
        /// A null argument gives an empty string instead of reaching the UppercaseFirst string
        /// extension.
        /// </summary>
        public static string UppercaseFirst(object str)
        {
            if (str == null)
            {
                return string.Empty;
            }

            return str.ToString().UppercaseFirst();
        }

        /// <summary>
        /// Keeps letters, digits, spaces and '|' and drops everything else, so "O'Brien &amp; Co"
        /// becomes "OBrien  Co" with the two spaces left in place.
        /// </summary>
        public static string AlphaNumOnly(object str)
        {
            // Strip out invalid characters to UPLIFT integration system first
            if (str == null)
            {
                return string.Empty;
            }

            // This token is removed before filtering because it is made only of letters and '|',
            // which the filter below keeps, so it would otherwise pass through whole.
            var conN = str.ToString().Replace("||a|f||", "");
            var result = string.Empty;
            foreach (var s in conN)
            {
                // '|' is kept so the other pipe-and-letter placeholder tokens that Max recognises
                // survive the filter intact.
                if (char.IsLetterOrDigit(s) || s == ' ' || s == '|')
                {
                    result += s;
                }
            }
            return result;
        }

        /// <summary>
        /// Repeats the AlphaNumOnly filtering and then truncates through Max, so placeholder tokens
        /// still in the text count as single characters against max.
        /// </summary>
        public static string AlphaNumOnlyAndMax(object str, int max)
        {
            // Strip out invalid characters to UPLIFT integration system first
            if (str == null)
            {
                return string.Empty;
            }

            var conN = str.ToString().Replace("||a|f||", "");
            var result = string.Empty;
            foreach (var s in conN)
            {
                if (char.IsLetterOrDigit(s) || s == ' ' || s == '|')
                {
                    result += s;
                }
            }
            return Max(result, max);
        }

        /// <summary>
        /// Appends a one-letter suffix to the consignment number: "P" for pickup wording, "D" for
        /// delivery wording and "A" otherwise, including when the description is null or empty.
        /// conNumber must not be null.
        /// </summary>
        public static string DxtOverrideConNumberBasedOnAdditional(object conNumber, object additionalChargeDescription)
        {
            if (additionalChargeDescription == null || additionalChargeDescription.ToString() == string.Empty)
            {
                return conNumber.ToString() + "A";
            }

            // Lower-casing makes the substring checks below case-insensitive.
            var desc = additionalChargeDescription.ToString().ToLower();

            // Pickup is tested before "del", so "Pickup and delivery" gets "P" rather than "D".
            if (desc.Contains("p/up") || desc.Contains("pickup"))
            {
                return conNumber.ToString() + "P";
            }

            // Any text containing "del" matches here, e.g. "Delivery" or "Redelivery fee".
            if (desc.Contains("del"))
            {
                return conNumber.ToString() + "D";
            }

            return conNumber.ToString() + "A";
        }

        /// <summary>
        /// Both inputs are parsed from their text, and weight 25 with qty 4 gives 6.25 before
        /// formatting.
        /// </summary>
        public static string WeightDivideQty(object weight, object qty)
        {
            var w = weight.ToString().ToDecimal();
            var q = qty.ToString().ToDecimal();

            // A zero or negative quantity returns the weight text exactly as given, which also
            // prevents a division by zero.
            if (q <= 0)
            {
                return weight.ToString();
            }

            // The quotient is formatted through TrimZeroWithMinMax with the arguments 1 and 0, the
            // same ones ConvertLength uses.
            return DecimalExtensions.TrimZeroWithMinMax(w / q, 1, 0);
        }

        /// <summary>
        /// Produces a "+hh:mm" or "-hh:mm" offset string for the zone as it stands at the current
        /// local time, or "+10:00" when the argument is not a TimeZoneInfo.
        /// </summary>
        public static string TimeZoneOffset(object timeZoneInfo)
        {
            if (timeZoneInfo is TimeZoneInfo)
            {
                var tzi = (TimeZoneInfo)timeZoneInfo;

                var utcOffset = tzi.BaseUtcOffset;
                // Daylight saving is judged against DateTime.Now and adds exactly one hour to the
                // base offset, so a +10:00 zone currently in daylight time reports +11:00.
                if (tzi.IsDaylightSavingTime(DateTime.Now))
                {
                    utcOffset = utcOffset.Add(new TimeSpan(1, 0, 0));
                }

                // A TimeSpan custom format carries no sign, so the sign is prefixed here by hand
                // for both positive and negative offsets.
                return utcOffset >= TimeSpan.Zero ? "+" + utcOffset.ToString("hh\\:mm") : "-" + utcOffset.ToString("hh\\:mm");
            }

            return "+10:00";
        }

        /// <summary>
        /// Converts a UTC DateTime into the given zone when both arguments have the right types.
        /// Otherwise it returns the DateTime unchanged, or DateTime.UtcNow when dateTime is not a
        /// DateTime at all.
        /// </summary>
        public static DateTime DateTimeConvertTimeZone(object dateTime, object timeZoneInfo)
        {
            if (timeZoneInfo is TimeZoneInfo && dateTime is DateTime)
            {
                var tzi = (TimeZoneInfo)timeZoneInfo;
                var dt = (DateTime)dateTime;

                // MinValue and MaxValue are passed back untouched so the conversion never receives
                // the extreme values, where shifting by an offset could fall outside the DateTime
                // range.
                return (dt == DateTime.MinValue || dt == DateTime.MaxValue) ? dt : dt.ConvertTimeFromUtc(tzi);
            }

            // A missing or wrong-typed zone leaves the date unconverted rather than substituting a
            // default zone.
            if (dateTime is DateTime)
            {
                return (DateTime)dateTime;
            }

            return DateTime.UtcNow;
        }

        /// <summary>
        /// Resolves the destination zone text for a consignment. It prefers an active zone value
        /// recorded under the route master, falls back to the consignment's headport-to zone, and
        /// returns the short name, the first AKA token or the full name depending on fieldRequired.
        /// Any exception is logged and yields an empty string, as does a missing consignment or
        /// zone.
        /// </summary>
        public static string RouteZoneDetail(object idConsignment, object agentIdClient, object fieldRequired)
        {
            try
            {
                var conQuery = new ConsignmentQuery();
                // Only the client id and the headport-to zone are loaded, because those are the
                // only consignment fields read later.
                conQuery.Select(conQuery.IdClient, conQuery.HeadportToIdZone);
                conQuery.Where(conQuery.IdConsignment.Equal(idConsignment));

                var conCol = new ConsignmentCollection();
                conCol.Load(conQuery);

                if (conCol.Count > 0)
                {
                    var idClient = conCol[0].IdClient.GetValueOrDefault(0);

                    // Get the Agent IdClient
                    var lookupIdClient = 0L;

                    // The agent id is used only when it arrives boxed as a long; an int or a
                    // string leaves lookupIdClient at 0.
                    if (agentIdClient != null && agentIdClient is long)
                    {
                        lookupIdClient = (long)agentIdClient;
                    }

                    // If there are routes filled out for the agent, lookup these routes first, before the client!
                    var routeMasterName = ZoneHelper.GetLabelRouteZoneMasterName(lookupIdClient);

                    // Agent has no routes assigned, check the client now
                    if (routeMasterName == string.Empty)
                    {
                        // The master zone id below is always looked up with the consignment's own
                        // client id, even when the route master name came from the agent.
                        routeMasterName = ZoneHelper.GetLabelRouteZoneMasterName(idClient);
                    }

                    // Check values entered during booking through CON Edit, change to destination label
                    var idMasterZone = ZoneHelper.GetIdMasterZone(idClient, routeMasterName);

                    var idToZoneValue = 0L;
                    // A zero master id skips the zone value query, leaving idToZoneValue at 0 so
                    // the headport fallback applies.
                    if (idMasterZone > 0)
                    {
                        // Only active zone values for this consignment and master are considered;
                        // when several match, the first loaded one wins.
                        var value = new ConsignmentZoneValuesQuery();
                        value.Where(
                            value.IdConsignment.Equal(idConsignment),
                            value.IdZoneMaster.Equal(idMasterZone),
                            value.ConsignmentZoneValueStatus.Equal(ConsignmentZoneValueStatus.Active.ToInt()));

                        var valueCol = new ConsignmentZoneValuesCollection();
                        valueCol.Load(value);

                        if (valueCol.Count > 0)
                        {
                            idToZoneValue = valueCol[0].ToIdZone.GetValueOrDefault(0);
                        }

                    }

                    // If we didn't find our Zone value, use the Headport to Destination Value
                    if (idToZoneValue <= 0)
                    {
                        idToZoneValue = conCol[0].HeadportToIdZone.GetValueOrDefault(0);
                    }

                    // Found valid Zone value, look it up and display
                    if (idToZoneValue > 0)
                    {
                        // fieldRequired is compared case-insensitively, so "Short" and "SHORT"
                        // both select the short name; any other value, including null, falls
                        // through to the full zone name.
                        if (fieldRequired != null && fieldRequired is string && ((string)fieldRequired).ToLower() == "short")
                        {
                            return ZoneHelper.GetZoneShortName(idToZoneValue, idClient);
                        }
                        else if (fieldRequired != null && fieldRequired is string && ((string)fieldRequired).ToLower() == "aka")
                        {
                            var aka = ZoneHelper.GetZoneAKA(idToZoneValue, idClient).Trim();
                            // An AKA containing '|' is a stored multi-value string, so it is
                            // converted and tokenized and only its first token is returned. A
                            // plain AKA, or one that yields no tokens, is returned trimmed as it
                            // is.
                            if (aka.Contains("|"))
                            {
                                var akaval = aka.ConvertFromDatabaseAkaString().Tokenize();
                                if (akaval.Count > 0)
                                    return akaval[0];

                            }
                            return aka;
                        }
                        else
                        {
                            return ZoneHelper.GetZoneName(idToZoneValue, idClient);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Errors are swallowed after logging so the caller gets an empty string rather
                // than an exception.
                ex.Log();
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the client's item type name for a consignment row when that name is one of the
        /// allowed freightTypes, compared case-insensitively. Every other path returns the
        /// fallback, which is the first entry taken from the allowed list.
        /// </summary>
        public static string ConsignmentFreightDescriptionLimited(object idConsignmentRowSummary, params object[] freightTypes)
        {
            // Keys are lower-cased freight types and values keep the caller's original spelling; a
            // duplicate that differs only in case keeps its first spelling.
            var lim = new Dictionary<string, string>();

            foreach (var ft in freightTypes)
            {
                if (!lim.ContainsKey(ft.ToString().ToLower()))
                {
                    lim.Add(ft.ToString().ToLower(), ft.ToString());
                }
            }

            // With no freight types supplied the only allowed type, and therefore the fallback, is
            // "Item".
            if (lim.Count <= 0)
            {
                lim.Add("item", "Item");
            }

            var idClient = 0L;

            var idConsignmentRowSummaryLong = idConsignmentRowSummary.ToString().ToLong();

            var conRowQuery = new ConsignmentRowSummaryQuery();
            conRowQuery.Where(conRowQuery.IdConsignmentRowSummary.Equal(idConsignmentRowSummaryLong));
            conRowQuery.Select(
                conRowQuery.IdConsignment,
                conRowQuery.Quantity,
                conRowQuery.Description
                );

            var conRowCol = new ConsignmentRowSummaryCollection();
            conRowCol.Load(conRowQuery);

            if (conRowCol.Count <= 0)
            {
                // The fallback is FirstOrDefault on the dictionary, so whatever entry it
                // enumerates first is what an unknown row, consignment or client returns.
                return lim.FirstOrDefault().Value;
            }

            var conQuery = new ConsignmentQuery();
            conQuery.Where(conQuery.IdConsignment.Equal(conRowCol[0].IdConsignment));
            conQuery.Select(conQuery.IdClient);
            var conCol = new ConsignmentCollection();
            conCol.Load(conQuery);

            if (conCol.Count > 0)
            {
                idClient = conCol[0].IdClient.GetValueOrDefault(0);
            }

            if (idClient <= 0)
            {
                return lim.FirstOrDefault().Value;
            }

            // The row's free-text description is resolved to an item type of the consignment's
            // client; a null result takes the fallback below.
            var item = ItemTypeHelper.GetItemName(idClient, conRowCol[0].Description);

            // Null check, this could be caused by older booking software data, given free text value
            if (item == null)
            {
                return lim.FirstOrDefault().Value; // Return item as default
            }

            // On a match the item type's own spelling is returned, not the caller's, so the
            // allowed type "pallet" can come back as "Pallet".
            if (lim.ContainsKey(item.ItemTypeName.ToLower()))
            {
                return item.ItemTypeName;
            }
            else
            {
                return lim.FirstOrDefault().Value;
            }
        }

        /// <summary>
        /// Normalises input to one of a set of allowed options, with the last option doubling as
        /// the default. With "yes " and options "Yes","No","Unknown" it returns "Yes", and with
        /// "maybe" it returns "Unknown".
        /// </summary>
        public static string ValidValues(object input, params object[] options)
        {
            // With fewer than two options there is no separate default, so the input text is
            // returned unchanged.
            if (options.Length < 2)
            {
                return input.ToString();
            }

            var returnValue = options[options.Length - 1].ToString().Trim();
            var inputTrim = input.ToString().Trim().ToLower();

            // The default option is also part of the search, and the first option that matches
            // after trimming and ignoring case wins; it is returned trimmed but in its original
            // case.
            foreach (var val in options)
            {
                var valTrim = val.ToString().Trim().ToLower();
                if (valTrim == inputTrim)
                {
                    return val.ToString().Trim();
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Each option is a "key|value" pair, and the input is replaced by the value of the pair
        /// whose key matches it exactly and case-sensitively. For example "NSW|New South Wales"
        /// maps "NSW", while "nsw" comes back unchanged.
        /// </summary>
        public static string ReplaceLookup(object input, params object[] options)
        {
            var loaders = new Dictionary<string, string>();

            foreach (var s in options)
            {
                // Options that do not split into exactly two tokens are ignored, and when keys
                // repeat only the first pair is kept.
                var values = s.ToString().Tokenize('|');

                if (values.Count == 2)
                {
                    if (!loaders.ContainsKey(values[0]))
                    {
                        loaders.Add(values[0], values[1]);
                    }
                }
            }

            if (loaders.ContainsKey(input.ToString()))
            {
                return loaders[input.ToString()];
            }
            else
            {
                return input.ToString();
            }
        }

        /// <summary>
        /// Formats a number to a fixed count of decimals; a null value gives an empty string.
        /// </summary>
        public static string Round(object value, object decimalPlaces)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var valueDecimal = value.ToString().ToDecimal();

            // The parsed place count, with 2 passed to ToInt, is used for both the min and the max
            // argument. Any commas in the formatted text are then removed so the output has no
            // group separators.
            return DecimalExtensions.TrimZeroWithMinMax(
                    valueDecimal,
                    decimalPlaces.ToString().ToInt(2),
                    decimalPlaces.ToString().ToInt(2)
                    ).Replace(",", "");
        }

        /// <summary>
        /// Method to convert a value of type decimal to another type of Length
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="fromUom">Current Unit of Measure</param>
        /// <param name="toUom">Desired Unit of Measure</param>
        /// <returns>Value in desired Unit of Measure type</returns>
        public static object ConvertLength(object value, string fromUom, string toUom)
        {
            // A null value is returned as null, so callers can get either null or a formatted
            // string back.
            if (value == null)
                return value;

            var valueDecimal = value.ToString().ToDecimal();
            LengthUom toUomEnum = toUom.ToEnum<LengthUom>();

            // fromUom stays a string while toUom is turned into a LengthUom, and the converted
            // value is formatted through TrimZeroWithMinMax with 1 and 0, as in WeightDivideQty.
            return DecimalExtensions.TrimZeroWithMinMax(UomConvertor.ConvertLength(valueDecimal, fromUom, toUomEnum), 1, 0);
        }

        /// <summary>
        /// Method to convert a value of type decimal to another type of Weight
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <param name="fromUom">Current Unit of Measure</param>
        /// <param name="toUom">Desired Unit of Measure</param>
        /// <returns>Value in desired Unit of Measure type</returns>
        public static object ConvertWeight(object value, string fromUom, string toUom)
        {
            if (value == null)
                return value;

            var valueDecimal = value.ToString().ToDecimal();
            WeightUom toUomEnum = toUom.ToEnum<WeightUom>();

            // Unlike ConvertLength, the converted weight is returned as a raw decimal with no
            // formatting.
            return UomConvertor.ConvertWeight(valueDecimal, fromUom, toUomEnum);
        }

        /// <summary>
        /// Returns the greater of the dead weight and the cubic figure (cubic times multiplier) as
        /// text. Cubic 0.5 with multiplier 250 gives 125, which beats a weight of 100.
        /// </summary>
        public static string CubicWeightGreater(object weight, object cubic, object multiplier)
        {
            // When cubic or multiplier is missing but weight is present, the weight text is
            // returned unchanged without parsing.
            if (weight == null || cubic == null || multiplier == null)
            {
                if (weight != null)
                {
                    return weight.ToString();
                }
            }

            var weightDec = weight.ToString().ToDecimal();
            var cubicDec = cubic.ToString().ToDecimal();
            var multiplierDec = multiplier.ToString().ToDecimal();

            // A tie goes to the dead weight, and whichever side wins is printed with
            // decimal.ToString in its natural scale.
            return (cubicDec * multiplierDec) <= weightDec ? weightDec.ToString() : (cubicDec * multiplierDec).ToString();
        }

        /// <summary>
        /// Lists the distinct titles of the price's active base price details, space-separated in
        /// load order, with the query forced onto the client's assigned database group. When any
        /// title is exactly "Cubic" or "Basic" it returns the consignment's freight item summary
        /// instead.
        /// </summary>
        public static string PriceDetailTitleSummaryMelterixSpecial(object idPrice, object idConsignment, long idClient)
        {
            if (idPrice == null)
            {
                return string.Empty;
            }

            var melterixQuery = new PriceDetailQuery();
            // Forcing the database group makes the price detail query run against the same group
            // as the client passed in.
            melterixQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            melterixQuery.Where(
                melterixQuery.IdPrice.Equal(idPrice),
                melterixQuery.PriceDetailStatus.Equal(PriceDetailStatus.Active.ToInt()),
                melterixQuery.PriceDetailType.Equal(PriceDetailType.Base.ToInt())
                );

            var melterixCol = new PriceDetailCollection();
            melterixCol.Load(melterixQuery);

            var result = string.Empty;
            var inc = new List<string>();

            foreach (var p in melterixCol)
            {
                var desc = p.PriceDetailTitle;

                if (!inc.Contains(desc))
                {
                    result += (result == string.Empty ? "" : " ") + desc;
                    inc.Add(desc);
                }
            }

            // The check is exact and case-sensitive on whole titles, so "cubic" or "Cubic Rate" do
            // not trigger the switch.
            if (inc.Contains("Cubic") || inc.Contains("Basic"))
            {
                return ConsignmentFreightItemSummary(idConsignment, idClient);
            }

            return result;
        }

        /// <summary>
        /// Builds a "quantities,titles" string from the price's active base details, such as
        /// "3/1,Pallet/Carton". When a "Cubic" or "Basic" title is present it returns the
        /// consignment's quantity-based freight summary instead. No database group is forced here.
        /// </summary>
        public static string PriceDetailTitleSummaryMelterixSpecialV2(object idPrice, object idConsignment)
        {
            if (idPrice == null)
            {
                return string.Empty;
            }

            var melterixQuery = new PriceDetailQuery();

            melterixQuery.Where(
                melterixQuery.IdPrice.Equal(idPrice),
                melterixQuery.PriceDetailStatus.Equal(PriceDetailStatus.Active.ToInt()),
                melterixQuery.PriceDetailType.Equal(PriceDetailType.Base.ToInt())
                );

            var melterixCol = new PriceDetailCollection();
            melterixCol.Load(melterixQuery);

            var result = string.Empty;
            var inc = new List<string>();

            var sumFreightRates = new Dictionary<string, int>();

            foreach (var p in melterixCol)
            {
                // A detail without a description quantity counts as 1, so titles Pallet with 2,
                // Pallet with 1 and Carton with none give 3/1,Pallet/Carton.
                var qty = p.PriceDetailDescriptionQty.GetValueOrDefault(1);
                // "Minimum Charge Balance" is stripped before "Minimum Charge" so the longer
                // phrase is removed whole instead of leaving "Balance" behind.
                var desc = p.PriceDetailTitle.Replace("Minimum Charge Balance", "").Replace("Minimum Charge", "").Trim();
                // Titles that were only minimum-charge wording are empty at this point and are
                // skipped entirely.
                if (desc == string.Empty)
                    continue;

                if (!inc.Contains(desc))
                {
                    sumFreightRates.Add(desc, 0);
                    result += (result == string.Empty ? "" : " ") + desc;
                    inc.Add(desc);
                }

                // The first sighting adds the key with 0, so this add works for both new and
                // repeated titles.
                sumFreightRates[desc] += qty;
            }

            if (inc.Contains("Cubic") || inc.Contains("Basic"))
            {
                // The switch looks at the cleaned titles, so "Minimum Charge Cubic" also counts as
                // "Cubic".
                return ConsignmentFreightItemSummaryQueryV2(idConsignment, false);
            }

            result = string.Empty;

            var resultQtyCombined = string.Empty;
            var resultTypeCombined = string.Empty;
            foreach (var key in sumFreightRates.Keys)
            {
                var quantity = sumFreightRates[key];

                resultQtyCombined += (resultQtyCombined == string.Empty ? "" : "/") + quantity.ToString();
                resultTypeCombined += (resultTypeCombined == string.Empty ? "" : "/") + key;
            }

            // Quantities and titles are listed in the same key order, so the nth quantity belongs
            // to the nth title.
            result = string.Format("{0},{1}", resultQtyCombined, resultTypeCombined);

            return result;
        }

        /// <summary>
        /// Same distinct-title join as PriceDetailTitleSummary, but over active additional service
        /// details instead of base details.
        /// </summary>
        public static string PriceDetailExtraChargesTitleSummary(object idPrice)
        {
            if (idPrice == null)
            {
                return string.Empty;
            }

            var addTypeQuery = new PriceDetailQuery();
            addTypeQuery.Where(
                addTypeQuery.IdPrice.Equal(idPrice),
                addTypeQuery.PriceDetailStatus.Equal(PriceDetailStatus.Active.ToInt()),
                addTypeQuery.PriceDetailType.Equal(PriceDetailType.AdditionalService.ToInt())
                );

            var addTypeCol = new PriceDetailCollection();
            addTypeCol.Load(addTypeQuery);

            var result = string.Empty;
            var inc = new List<string>();

            foreach (var p in addTypeCol)
            {
                var desc = p.PriceDetailTitle;

                if (!inc.Contains(desc))
                {
                    result += (result == string.Empty ? "" : " ") + desc;
                    inc.Add(desc);
                }
            }

            return result;
        }

        /// <summary>
        /// Joins the distinct titles of the price's active base details with spaces in load order,
        /// with no database group forced and no Cubic or Basic switch.
        /// </summary>
        public static string PriceDetailTitleSummary(object idPrice)
        {
            if (idPrice == null)
            {
                return string.Empty;
            }

            var priceQuery = new PriceDetailQuery();
            priceQuery.Where(
                priceQuery.IdPrice.Equal(idPrice),
                priceQuery.PriceDetailStatus.Equal(PriceDetailStatus.Active.ToInt()),
                priceQuery.PriceDetailType.Equal(PriceDetailType.Base.ToInt())
                );

            var priceCol = new PriceDetailCollection();
            priceCol.Load(priceQuery);

            var result = string.Empty;
            var inc = new List<string>();

            foreach (var p in priceCol)
            {
                var desc = p.PriceDetailTitle;

                if (!inc.Contains(desc))
                {
                    result += (result == string.Empty ? "" : " ") + desc;
                    inc.Add(desc);
                }
            }

            return result;
        }

        /// <summary>
        /// Passing 0 as the client makes the loader read the client from the consignment itself.
        /// </summary>
        public static string ConsignmentFreightItemSummary(object idConsignment)
        {
            return ConsignmentFreightItemSummary(idConsignment, 0L);
        }

        public static string ConsignmentFreightItemSummary(object idConsignment, long idClient)
        {
            return ConsignmentFreightItemSummaryQuery(idConsignment, idClient, false);
        }

        public static string ConsignmentFreightItemShortSummary(object idConsignment)
        {
            return ConsignmentFreightItemShortSummary(idConsignment, 0L);
        }

        /// <summary>
        /// Same as ConsignmentFreightItemSummary, but prefers each item type's short name.
        /// </summary>
        public static string ConsignmentFreightItemShortSummary(object idConsignment, long idClient)
        {
            return ConsignmentFreightItemSummaryQuery(idConsignment, idClient, true);
        }

        /// <summary>
        /// Produces the distinct item type names of a consignment's active rows, space-separated in
        /// first-seen order. If rows "Box", "box" and "Crate" resolve to a type named Carton and to
        /// no type, the result is "Carton Items". A null, unparsable or non-positive consignment
        /// id, or a consignment that does not load, gives an empty string.
        /// </summary>
        private static string ConsignmentFreightItemSummaryQuery(object idConsignment, long idClient, bool shortName)
        {
            if (idConsignment == null)
            {
                return string.Empty;
            }

            var idConsignmentLong = idConsignment.ToString().ToLong();

            if (idConsignmentLong <= 0)
            {
                return string.Empty;
            }

            // Get Client
            var conQuery = new ConsignmentQuery();
            // A known client also fixes which database group the consignment is read from;
            // otherwise the query runs without a forced group.
            if (idClient > 0)
            {
                // We already have an ID Client, use the database group from client
                conQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            }

            conQuery.Where(conQuery.IdConsignment.Equal(idConsignment));
            conQuery.Select(conQuery.IdClient);
            var conCol = new ConsignmentCollection();
            conCol.Load(conQuery);

            if (conCol.Count <= 0)
            {
                return string.Empty;
            }

            // The row query below is filtered by the client's database group, so the client is
            // taken from the consignment whenever the caller did not pass one.
            if (idClient == 0)
            {
                //Sometimes the client on the con doesn't load, but all other tables compare the id client which will result in also not loading anything related for the con
                idClient = conCol[0].IdClient.GetValueOrDefault(0);
            }

            var conRowQuery = new ConsignmentRowSummaryQuery();
            conRowQuery.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            conRowQuery.Where(
                conRowQuery.IdConsignment.Equal(idConsignmentLong),
                conRowQuery.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt()));
            conRowQuery.Select(
                conRowQuery.Quantity,
                conRowQuery.Description
                );

            var conRowCol = new ConsignmentRowSummaryCollection();
            conRowCol.Load(conRowQuery);

            var newDescription = new Dictionary<string, string>();

            var result = string.Empty;
            var inc = new List<string>();

            foreach (var r in conRowCol)
            {
                var rDescription = r.Description;

                //This is for getting the Description of the item that is selcted in the ItemType table because the selection could be changed
                if (!newDescription.ContainsKey(rDescription.ToLower()))
                {
                    // Each distinct description, compared case-insensitively, is resolved once and
                    // cached in newDescription, so repeated rows cost no further lookups.
                    var item = ItemTypeHelper.GetItemName(idClient, rDescription);

                    if (item == null)
                    {
                        // Descriptions with no matching item type all collapse into the single
                        // name "Items".
                        rDescription = "Items";
                    }
                    else
                    {
                        // In short mode an empty short name falls back to the full item type name.
                        rDescription = shortName ? ((item.ItemTypeShortName == string.Empty) ? item.ItemTypeName : item.ItemTypeShortName) : item.ItemTypeName;
                    }

                    newDescription.Add(r.Description.ToLower(), rDescription);
                }

                rDescription = newDescription[r.Description.ToLower()];

                // Distinct checks use the resolved names, so different descriptions mapping to the
                // same type appear once.
                if (!inc.Contains(rDescription))
                {
                    result += (result == string.Empty ? "" : " ") + rDescription;
                    inc.Add(rDescription);
                }
            }

            return result;
        }

        /// <summary>
        /// Quantity-summing variant of the summary loader, returning "quantities,names" such as
        /// "5/2,Carton/Items". It always takes the client from the consignment and forces no
        /// database group on either query.
        /// </summary>
        private static string ConsignmentFreightItemSummaryQueryV2(object idConsignment, bool shortName)
        {
            if (idConsignment == null)
            {
                return string.Empty;
            }

            var idConsignmentLong = idConsignment.ToString().ToLong();

            if (idConsignmentLong <= 0)
            {
                return string.Empty;
            }

            // Get Client
            var conQuery = new ConsignmentQuery();

            conQuery.Where(conQuery.IdConsignment.Equal(idConsignment));
            conQuery.Select(conQuery.IdClient);
            var conCol = new ConsignmentCollection();
            conCol.Load(conQuery);

            if (conCol.Count <= 0)
            {
                return string.Empty;
            }

            //Sometimes the client on the con doesn't load, but all other tables compare the id client which will result in also not loading anything related for the con
            var idClient = conCol[0].IdClient.GetValueOrDefault(0);


            var conRowQuery = new ConsignmentRowSummaryQuery();

            conRowQuery.Where(
                conRowQuery.IdConsignment.Equal(idConsignmentLong),
                conRowQuery.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt()));
            conRowQuery.Select(
                conRowQuery.Quantity,
                conRowQuery.Description
                );

            var conRowCol = new ConsignmentRowSummaryCollection();
            conRowCol.Load(conRowQuery);

            var newDescription = new Dictionary<string, string>();

            var result = string.Empty;
            var inc = new List<string>();

            var sumFreightRates = new Dictionary<string, int>();

            foreach (var r in conRowCol)
            {
                var rDescription = r.Description;

                //This is for getting the Description of the item that is selcted in the ItemType table because the selection could be changed
                if (!newDescription.ContainsKey(rDescription.ToLower()))
                {
                    var item = ItemTypeHelper.GetItemName(idClient, rDescription);

                    if (item == null)
                    {
                        rDescription = "Items";
                    }
                    else
                    {
                        rDescription = shortName ? ((item.ItemTypeShortName == string.Empty) ? item.ItemTypeName : item.ItemTypeShortName) : item.ItemTypeName;
                    }

                    newDescription.Add(r.Description.ToLower(), rDescription);
                }

                rDescription = newDescription[r.Description.ToLower()];

                if (!inc.Contains(rDescription))
                {
                    result += (result == string.Empty ? "" : " ") + rDescription;
                    inc.Add(rDescription);
                    sumFreightRates.Add(rDescription, 0);
                }

                // Row quantities are summed per resolved name, so two "box" rows of 2 and 3 that
                // both map to Carton give 5.
                sumFreightRates[rDescription] += r.Quantity;
            }

            result = string.Empty;

            var resultQtyCombined = string.Empty;
            var resultTypeCombined = string.Empty;
            foreach (var key in sumFreightRates.Keys)
            {
                var quantity = sumFreightRates[key];

                resultQtyCombined += (resultQtyCombined == string.Empty ? "" : "/") + quantity.ToString();
                resultTypeCombined += (resultTypeCombined == string.Empty ? "" : "/") + key;
            }

            // Quantities and names come from the same key iteration, which keeps each count
            // aligned with its name.
            result = string.Format("{0},{1}", resultQtyCombined, resultTypeCombined);

            return result;
        }

        /// <summary>
        /// Sums the quantities of the consignment's active rows whose description contains "plt" or
        /// "pal", using SQL LIKE patterns.
        /// </summary>
        public static string ConsignmentTotalPallets(object idConsignment)
        {
            var idConsignmentLong = idConsignment.ToString().ToLong();

            var conRowQuery = new ConsignmentRowSummaryQuery();
            conRowQuery.Where(
                conRowQuery.IdConsignment.Equal(idConsignmentLong),
                conRowQuery.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt()),
                conRowQuery.Or(
                    conRowQuery.Description.Like("%plt%"),
                    conRowQuery.Description.Like("%pal%"))
                );
            conRowQuery.Select(
                conRowQuery.Quantity
                );

            var conRowCol = new ConsignmentRowSummaryCollection();
            conRowCol.Load(conRowQuery);

            var result = 0;
            foreach (var x in conRowCol)
            {
                result += x.Quantity;
            }

            // "n0" prints a whole number with the current culture's group separators, so 1234
            // pallets can print as "1,234".
            return result.ToString("n0"); ;
        }

        /// <summary>
        /// Counterpart of ConsignmentTotalPallets: it sums active rows whose description contains
        /// neither "plt" nor "pal".
        /// </summary>
        public static string ConsignmentTotalNonPallets(object idConsignment)
        {
            var idConsignmentLong = idConsignment.ToString().ToLong();

            var conRowQuery = new ConsignmentRowSummaryQuery();
            // Both NotLike conditions must hold, which mirrors the Or of the two Like patterns in
            // the pallet count.
            conRowQuery.Where(
                conRowQuery.IdConsignment.Equal(idConsignmentLong),
                conRowQuery.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt()),
                conRowQuery.Description.NotLike("%plt%"),
                conRowQuery.Description.NotLike("%pal%")
                );
            conRowQuery.Select(
                conRowQuery.Quantity
                );

            var conRowCol = new ConsignmentRowSummaryCollection();
            conRowCol.Load(conRowQuery);

            var result = 0;
            foreach (var x in conRowCol)
            {
                result += x.Quantity;
            }

            return result.ToString("n0"); ;
        }

        /// <summary>
        /// Forces a string to exactly length characters: "AB" with 4 gives "AB  " and "ABCDE" with
        /// 3 gives "ABC".
        /// </summary>
        public static string TrimPad(string str, int length)
        {
            // Null or empty input becomes one space before padding, so the result is never shorter
            // than length.
            if (str == null || str == string.Empty)
            {
                str = " ";
            }

            if (str.Length > length)
            {
                str = str.Substring(0, length);
            }
            else if (str.Length < length)
            {
                str = str.PadRight(length, ' ');
            }

            return str;
        }

        /// <summary>
        /// Left-padding version of TrimPad; truncation still keeps the leftmost characters.
        /// </summary>
        public static string TrimPadLeft(string str, int length, char padValue)
        {
            // Because empty input first becomes a single space, "" with length 3 and '0' gives "00
            // " rather than "000".
            if (str == null || str == string.Empty)
            {
                str = " ";
            }

            if (str.Length > length)
            {
                str = str.Substring(0, length);
            }
            else if (str.Length < length)
            {
                str = str.PadLeft(length, padValue);
            }

            return str;
        }

        /// <summary>
        /// Method for the UPLIFT integration caller to trim down the phone string
        /// </summary>
        /// <returns>Method for the UPLIFT integration caller to trim down the phone string</returns>
        public static string Validate10DigitNumber(string str)
        {
            // Returns an empty string when the number is rejected.
            return Validate10DigitNumber(str, string.Empty);
        }

        /// <summary>
        /// Method for the UPLIFT integration caller to trim down the phone string
        /// </summary>
        /// <returns>Method for the UPLIFT integration caller to trim down the phone string</returns>
        public static string Validate10DigitNumber(string str, string valIfEmpty)
        {
            // The two tokens become spaces and then every space is removed, so "61 400 000 000"
            // becomes "61400000000".
            var s1 = str.Trim().Replace("||a|z||", " ").Replace("||a|a||", " ").Replace(" ", "");

            // A leading "61" is swapped for a single "0", turning "61400000000" into "0400000000".
            if (s1.StartsWith("61"))
            {
                s1 = "0" + s1.Substring(2);
            }

            // Only 8 to 10 characters pass; anything outside that range returns valIfEmpty.
            if (s1.Length < 8)
            {
                return valIfEmpty;
            }

            if (s1.Length > 10)
            {
                return valIfEmpty;
            }

            // The text must be all digits that survive a round trip through a long once leading
            // zeros are ignored. "0400000000" passes because both sides read "400000000", while
            // any letter or symbol makes the two strings differ.
            var number = s1.ToLong(0).ToString();
            var noZeroNumber = s1.TrimStart('0');

            if (number != noZeroNumber)
            {
                return valIfEmpty;
            }

            return s1;
        }

        /// <summary>
        /// Truncates to length while counting each placeholder token as the one character it stands
        /// for. Only the kinds of placeholder that were present are re-encoded afterwards, so
        /// "AB||a|z||CD" with length 3 gives "AB||a|z||", and the returned text can be longer than
        /// length.
        /// </summary>
        public static string Max(string str, int length)
        {
            var spacePlaceHolder = "||a|z||";
            var andPlaceHolder = "||r|o||";
            var equalPlaceHolder = "||q|y||";
            var doubleQuotesPlaceHolder = "||a|f||";
            var singleQuotesPlaceHolder = "||y|g||";
            var smallerThanPlaceHolder = "||i|q||";
            var greaterThanPlaceHolder = "||n|p||";

            // A null input is treated as empty, so the result is an empty string.
            if (str == null || str == string.Empty)
            {
                str = "";
            }

            var myString = str;
            var hasSpace = false;
            var hasAnd = false;
            var hasEqual = false;
            var hasDoubleQuotes = false;
            var hasSingleQuotes = false;
            var hasSmallerThan = false;
            var hasGreaterThan = false;

            // Each flag records whether that placeholder occurred, because only those characters
            // are turned back into placeholders after truncation.
            if (myString.Contains(spacePlaceHolder)) hasSpace = true;
            myString = myString.Replace(spacePlaceHolder, " ");

            if (myString.Contains(andPlaceHolder)) hasAnd = true;
            myString = myString.Replace(andPlaceHolder, "&");

            if (myString.Contains(equalPlaceHolder)) hasEqual = true;
            myString = myString.Replace(equalPlaceHolder, "=");

            if (myString.Contains(doubleQuotesPlaceHolder)) hasDoubleQuotes = true;
            myString = myString.Replace(doubleQuotesPlaceHolder, "\"");

            if (myString.Contains(singleQuotesPlaceHolder)) hasSingleQuotes = true;
            myString = myString.Replace(singleQuotesPlaceHolder, "'");

            if (myString.Contains(smallerThanPlaceHolder)) hasSmallerThan = true;
            myString = myString.Replace(smallerThanPlaceHolder, "<");

            if (myString.Contains(greaterThanPlaceHolder)) hasGreaterThan = true;
            myString = myString.Replace(greaterThanPlaceHolder, ">");

            // Truncation happens on the decoded text, so a placeholder is never cut in half.
            if (myString.Length > length)
            {
                myString = myString.Substring(0, length);
            }

            // Re-encoding also converts literal characters of the same kind, so input that mixes a
            // real "&" with the and-placeholder returns both as placeholders.
            if (hasSpace) myString = myString.Replace(" ", spacePlaceHolder);
            if (hasAnd) myString = myString.Replace("&", andPlaceHolder);
            if (hasEqual) myString = myString.Replace("=", equalPlaceHolder);
            if (hasDoubleQuotes) myString = myString.Replace("\"", doubleQuotesPlaceHolder);
            if (hasSingleQuotes) myString = myString.Replace("'", singleQuotesPlaceHolder);
            if (hasSmallerThan) myString = myString.Replace("<", smallerThanPlaceHolder);
            if (hasGreaterThan) myString = myString.Replace(">", greaterThanPlaceHolder);

            return myString;
        }

        /// <summary>
        /// The client id counts only when it arrives boxed as a long; any other type passes 0 to
        /// GetNextBusinessDay.
        /// </summary>
        public static DateTime NextBusinessDay(object idClient)
        {
            var idClientLong = 0L;

            if (idClient != null && idClient is long)
            {
                idClientLong = (long)idClient;
            }

            return ClientHelper.GetNextBusinessDay(idClientLong, 0L);
        }

        /// <summary>
        /// Moves forward one day at a time from the given date, or from today when it is missing,
        /// until it reaches a weekday that is not a public holiday for the client. The time of day
        /// is kept.
        /// </summary>
        public static DateTime CurrentOrNextBusinessDay(object dateTime, object idClient)
        {
            var givenTime = DateTime.Today;

            if (dateTime != null && dateTime is DateTime)
            {
                givenTime = (DateTime)dateTime;
            }

            var idClientLong = 0L;

            if (idClient != null && idClient is long)
            {
                idClientLong = (long)idClient;
            }

            // A Saturday date becomes the following Monday, or the Tuesday when that Monday is a
            // holiday for the client.
            while (PublicHolidayHelper.IsPublicHoliday(givenTime, idClientLong) || givenTime.DayOfWeek == DayOfWeek.Sunday || givenTime.DayOfWeek == DayOfWeek.Saturday)
            {
                givenTime = givenTime.AddDays(1);
            }

            return givenTime;
        }

        /// <summary>
        /// Turns a time into a one-hour window on a 12-hour clock: 14:20 gives "2:00-3:00" and
        /// 09:50 gives "9:30-10:30". Null gives an empty string and a non-DateTime gives its own
        /// text.
        /// </summary>
        public static string HourRange(object dateTime)
        {
            if (dateTime == null)
                return string.Empty;

            if (!(dateTime is DateTime))
                return dateTime.ToString();

            var time = (DateTime)dateTime;

            // Hours 13 to 23 are folded to 1 to 11, while 0 and 12 stay as they are.
            var hour = time.Hour;

            if (hour > 12)
            {
                hour -= 12;
            }

            // The previous and next hours wrap on a 12-hour clock, so 12 is followed by 1.
            var previousHour = hour - 1;
            if (previousHour < 0)
            {
                previousHour = 12;
            }

            var nextHour = hour + 1;
            if (nextHour > 12)
            {
                nextHour = 1;
            }

            var min = time.Minute;

            // Minutes up to 15 open the window at the previous hour's :45, and later quarters use
            // :00, :15 or :30 of the current hour.
            if (min <= 15)
            {
                return string.Format("{0}:45-{1}:45", previousHour, hour);
            }
            else if (min <= 30)
            {
                return string.Format("{0}:00-{1}:00", hour, nextHour);
            }
            else if (min <= 45)
            {
                return string.Format("{0}:15-{1}:15", hour, nextHour);
            }
            else
            {
                return string.Format("{0}:30-{1}:30", hour, nextHour);
            }
        }

        /// <summary>
        /// Returns the token at index i, or an empty string when i is out of range; str must not be
        /// null.
        /// </summary>
        public static string Split(string str, string splitVal, int i)
        {
            // Empty tokens are dropped before counting, so "a,,b" split on "," with index 1
            // returns "b".
            var tokens = str.Split(new string[] { splitVal }, StringSplitOptions.RemoveEmptyEntries);
            var count = 0;

            foreach (var s in tokens)
            {
                if (count == i)
                {
                    return s;
                }
                count++;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the first space-separated word, or valueIfEmpty for blank text; "  John  Paul
        /// Smith " gives "John".
        /// </summary>
        public static string StringBeforeSpace(string str, string valueIfEmpty)
        {
            var tokens = str.Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            if (tokens.Length > 0)
            {
                return tokens[0];
            }
            return valueIfEmpty;
        }

        /// <summary>
        /// Returns every word after the first, rejoined with single spaces: "  John  Paul Smith "
        /// gives "Paul Smith", and a single word gives valueIfEmpty.
        /// </summary>
        public static string StringAfterSpace(string str, string valueIfEmpty)
        {
            var tokens = str.Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

            var add = string.Empty;

            for (var i = 1; i < tokens.Length; i++)
            {
                add = add + (add == string.Empty ? "" : " ") + tokens[i];
            }

            if (add != string.Empty)
                return add;

            return valueIfEmpty;
        }
    }
}
