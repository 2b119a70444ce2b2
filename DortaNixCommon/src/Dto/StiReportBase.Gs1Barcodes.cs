/*
 * Builds GS1 barcode data strings for reports, written as "(AI)value" pairs. A caller passes a
 * record id followed by application-identifier codes. The matching record and its related rows are
 * loaded, a few values are derived once, and then one element is appended per requested code, in
 * the caller's order. Gs1Text2DField and the Gs1NumberField overloads turn text and numbers into
 * field values. Any exception ends the build with an empty string. A last overload forwards
 * manifest 2D creation with a fixed final argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Report;

using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using DataAccess;
using Newtonsoft.Json;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        /// <summary>
        /// Expects a consignment item id followed by AI code strings. The first non-null argument
        /// is cast to long and every later non-null one to string, so a wrongly typed argument
        /// throws and the outer catch returns "". Codes may repeat, and each repeat appends its
        /// element again.
        /// </summary>
        public string Gs1BarcodeV2(params object[] val)
        {
            // ASCII group separator (0x1D). It stands in as the whole value of the 43xx address
            // fields when the suburb is missing, so those fields are still terminated.
            string f = Convert.ToChar(0x1D).ToString();
            string _gs1Barcode = "";

            try
            {
                // Null arguments still count toward this length, so two arguments where one is
                // null pass this check and yield only an id or only codes.
                if (val.Length < 2)
                    return _gs1Barcode;

                List<string> gs1Comp = new List<string>();
                long conItemId = 0;

                foreach (var item in val)
                {
                    if (item == null)
                        continue;

                    // An id of 0 leaves conItemId at 0, so the next non-null argument is also cast
                    // to long rather than treated as a code.
                    if (conItemId == 0)
                    {
                        conItemId = (long)item;
                    }
                    else
                    {
                        gs1Comp.Add((string)item);
                    }
                }

                ConsignmentItem ci = new ConsignmentItem();
                ci.ForceDataBaseGroup(GetDatabaseGroupForced());

                // An id with no row returns "" before any code is looked at.
                if (!ci.LoadByPrimaryKey(conItemId))
                    return "";

                ConsignmentRowSummary crs = ci.UpToConsignmentRowSummaryByIdConsignmentRowSummary;
                Consignment c = crs.UpToConsignmentByIdConsignment;

                // Either suburb may come back null. Most cases below test for that and emit "",
                // "00000" or the separator instead.
                Suburbs receiverSub = SuburbHelper.GetSuburb(c.ReceiverIdSuburb ?? 0);
                Suburbs senderSub = SuburbHelper.GetSuburb(c.SenderIdSuburb ?? 0);

                // Per-unit weight used by codes 3102 and 3302. It stays 0 when the quantity is 0
                // or less, which avoids dividing by zero. For example, 25 over a quantity of 2
                // gives 12.5.
                decimal singleWeight = 0;

                if (crs.Quantity > 0)
                    singleWeight = (crs.WeightDecimal ?? crs.Weight) / crs.Quantity;

                
                // Prefix and GTIN values used by codes 401 and 402. They keep their defaults
                // (empty prefixes, the plain consignment number) if prefix lookup fails below.
                string barcodePrefix = "";
                var gtinPrefix = "";
                var gtin = c.ConsignmentNumber;

                /* gs1 barcode must have a pre fix - ensure this is available */
                try
                {
                    SsccInfoDto conSsccInfo = ConsignmentHelper.GetSsccPrefixInfo(c);
                    barcodePrefix = conSsccInfo.BarcodeCompanyPrefix;
                    gtinPrefix = conSsccInfo.ConCompanyPrefix;

                    // An empty barcode prefix falls back to the consignment company prefix.
                    if (barcodePrefix == string.Empty)
                        barcodePrefix = gtinPrefix;

                    // Drops everything up to and including the first "]", so "GROUP7]931234"
                    // becomes "931234". A "]" at index 0 leaves the prefix unchanged.
                    if (barcodePrefix.Contains("GROUP") && barcodePrefix.Contains("]"))
                    {
                        int groupEnd = barcodePrefix.IndexOf("]");
                        if (groupEnd > 0)
                        {
                            barcodePrefix = barcodePrefix.Substring(groupEnd +1);
                        }
                    }

                    // An empty prefix always counts as a match here, so the consignment number is
                    // then used as is, without padding or a check digit.
                    if (!gtin.StartsWith(barcodePrefix))
                    {
                        // Left-pads the number with zeros until prefix plus number is 18
                        // characters. A 7-digit prefix and a 6-character number get 5 zeros.
                        // Longer input gets no zeros.
                        while ((barcodePrefix + gtin).Length <= 17)
                        {
                            gtin = "0" + gtin;
                        }

                        gtin = barcodePrefix + gtin;
                        // The check digit is computed over the whole padded string and appended to
                        // it.
                        gtin = gtin + HelperMethods.GetGTINCheckDigit(gtin).ToString();
                    }
                }
                catch (Exception exc)
                {
                    // Failures are logged and the barcode build continues with whatever gtin and
                    // prefix values were set before the throw.
                    exc.Log();
                }

                // Each requested code maps to one appended element. Codes with no case fall
                // through to default and are skipped. Using continue inside these cases also moves
                // straight on to the next code.
                foreach (var code in gs1Comp)
                {
                    switch (code)
                    {
                        case "00":
                            // Normalises the item's scan code so that exactly one "(00)" label
                            // leads the element, whether the stored code already has "(00)", a
                            // bare "00", or neither.
                            if (ci.ConsignmentScanCode.StartsWith("(00)"))
                            {
                                _gs1Barcode += ci.ConsignmentScanCode;
                            }
                            else if(ci.ConsignmentScanCode.StartsWith("00"))
                            {
                                _gs1Barcode += "(00)" + ci.ConsignmentScanCode.Substring(2);
                            }
                            else
                            {
                                _gs1Barcode += string.Format("(00){0}", ci.ConsignmentScanCode);
                            }                              
                            break;
                        case "91":
                            _gs1Barcode += "(91)DortaNix";
                            break;
                        case "12":
                            // Uses the expected delivery date, or the consignment date plus one
                            // day, as yyMMdd. A consignment date of 5 March 2024 with no expected
                            // date gives "(12)240306".
                            _gs1Barcode += string.Format("(12){0}", (c.ConsignExpectedDeliveryDate ?? c.ConsignmentDate.AddDays(1d)).ToString("yyMMdd"));
                            break;
                        case "310":
                            // Weight is divided by quantity, then scaled to 2 decimal places in a
                            // 6-digit field. With 25 over 2 this gives 12.5, then 1250, then
                            // "001250". A zero quantity skips the division.
                            _gs1Barcode += string.Format("(3102){0}", Gs1NumberField(crs.WeightDecimal ?? crs.Weight, crs.QuantityDecimal ?? crs.Quantity));
                            break;
                        case "311":
                            // Dimensions are written with 3 implied decimals in 6 digits. A length
                            // of 0.45 becomes "000450". Missing dimensions count as 0.
                            _gs1Barcode += string.Format("(3113){0}", Gs1NumberField(crs.Length ?? 0, 3));
                            break;
                        case "312":
                            _gs1Barcode += string.Format("(3123){0}", Gs1NumberField(crs.Width ?? 0, 3));
                            break;
                        case "313":
                            _gs1Barcode += string.Format("(3133){0}", Gs1NumberField(crs.Height ?? 0, 3));
                            break;
                        case "314":
                            // Area is the product of length and width, and 316 below uses the
                            // product of all three dimensions. Any missing dimension makes the
                            // result 0.
                            _gs1Barcode += string.Format("(3143){0}", Gs1NumberField((crs.Length ?? 0) * (crs.Width ?? 0), 3));
                            break;
                        case "316":
                            _gs1Barcode += string.Format("(3163){0}", Gs1NumberField((crs.Length ?? 0) * (crs.Width ?? 0) * (crs.Height ?? 0), 3));
                            break;
                        case "330":
                            // Total weight is round-tripped through a string into a decimal, then
                            // written with 2 implied decimals.
                            _gs1Barcode += string.Format("(3302){0}", Gs1NumberField(((c.ConsignmentTotalWeight ?? 0)).ToString().ToDecimal(), 2));
                            break;
                        case "336":
                            _gs1Barcode += string.Format("(3363){0}", Gs1NumberField(c.ConsignmentTotalCubic ?? 0, 3));
                            break;
                        case "400":
                            // Only an exact empty string skips the element. Otherwise the
                            // reference is written raw.
                            if (c.ReceiverReference == string.Empty) continue;
                            _gs1Barcode += string.Format("(400){0}", c.ReceiverReference);
                            break;
                        case "401":
                            _gs1Barcode += string.Format("(401){0}", gtin);
                            break;
                        case "402":
                            // Consignment company prefix joined to the row summary id, with no
                            // padding or check digit.
                            _gs1Barcode += string.Format("(402){0}", gtinPrefix + crs.IdConsignmentRowSummary.ToString());
                            break;
                        case "420":
                            // Postcode left-padded to 5 digits. With no receiver suburb this gives
                            // "00000".
                            _gs1Barcode += string.Format("(420){0}", receiverSub == null ? "".PadLeft(5, '0') : receiverSub.Postcode.PadLeft(5, '0'));
                            break;
                        case "421":
                            // Country GS1 code directly followed by the postcode. Both parts are
                            // empty when the suburb is missing.
                            _gs1Barcode += string.Format("(421){0}{1}", receiverSub == null ? "" : receiverSub.UpToCountryByIdCountry.CountryGs1Code, receiverSub == null ? "" : receiverSub.Postcode);
                            break;
                        case "422":
                            _gs1Barcode += string.Format("(422){0}", senderSub == null ? "" : senderSub.UpToCountryByIdCountry.CountryGs1Code);
                            break;
                        case "4320":
                            if (c.ConsignmentServiceType == string.Empty) continue;
                            _gs1Barcode += string.Format("(4320){0}", Gs1Text2DField(c.ConsignmentServiceType, 25));
                            break;
                        case "4321":
                            // Any non-empty dangerous goods note sets the flag to "1".
                            _gs1Barcode += string.Format("(4321){0}", c.ConsignmentDangerousGoodsNote == string.Empty ? "0" : "1");
                            break;
                        case "4323":
                            // The null-coalescing operator binds before the conditional, so an
                            // unset value counts as true and yields "1".
                            _gs1Barcode += string.Format("(4323){0}", c.ConsignmentSignatureRequired ?? true ? "1" : "0");
                            break;
                        case "601":
                            _gs1Barcode += string.Format("(601){0}", c.SenderName);
                            break;
                        case "4310":
                            // The 43xx text codes go through Gs1Text2DField, which limits the
                            // length and adds a separator. The matching 6xx codes write the same
                            // data raw, with no limit or separator.
                            _gs1Barcode += string.Format("(4310){0}", Gs1Text2DField(c.SenderName, 35));
                            break;
                        case "602":
                            _gs1Barcode += string.Format("(602){0}", c.SenderAddress);
                            break;
                        case "4312":
                            if (c.SenderAddress == string.Empty) continue;
                            _gs1Barcode += string.Format("(4312){0}", Gs1Text2DField(c.SenderAddress, 70));
                            break;
                        case "603":
                            _gs1Barcode += string.Format("(603){0}", c.SenderAddress2);
                            break;
                        case "4313":
                            if (c.SenderAddress2 == string.Empty) continue;
                            _gs1Barcode += string.Format("(4313){0}", Gs1Text2DField(c.SenderAddress2, 70));
                            break;
                        case "604":
                            _gs1Barcode += string.Format("(604){0}", senderSub == null ? "" : senderSub.Suburb);
                            break;
                        case "4314":
                            _gs1Barcode += string.Format("(4314){0}", senderSub == null ? f : Gs1Text2DField(senderSub.Suburb, 70));
                            break;
                        case "605":
                            _gs1Barcode += string.Format("(605){0}", senderSub == null ? "" : senderSub.Postcode);
                            break;
                        case "4315":
                            _gs1Barcode += string.Format("(4315){0}", senderSub == null ? f : Gs1Text2DField(senderSub.Postcode, 70));
                            break;
                        case "606":
                            _gs1Barcode += string.Format("(606){0}", senderSub == null ? "" : senderSub.State);
                            break;
                        case "4316":
                            _gs1Barcode += string.Format("(4316){0}", senderSub == null ? f : Gs1Text2DField(senderSub.State, 70));
                            break;
                        case "607":
                            // A suburb with no country id (0 or less) gives an empty country, so
                            // the related country row is never read.
                            _gs1Barcode += string.Format("(607){0}", senderSub == null ? "" : senderSub.IdCountry > 0 ? senderSub.UpToCountryByIdCountry.CountryGs1Code : "");
                            break;
                        case "4317":
                            // Unlike 607, this writes the country's short name, and it falls back
                            // to the separator rather than an empty value.
                            _gs1Barcode += string.Format("(4317){0}", senderSub == null ? f : senderSub.IdCountry > 0 ? senderSub.UpToCountryByIdCountry.CountryShortName : f);
                            break;
                        case "608":
                            _gs1Barcode += string.Format("(608){0}", c.ConsignmentSenderContact);
                            break;
                        case "4311":
                            if (c.ConsignmentSenderContact == string.Empty) continue;
                            _gs1Barcode += string.Format("(4311){0}", Gs1Text2DField(c.ConsignmentSenderContact, 35));
                            break;
                        case "609":
                            _gs1Barcode += string.Format("(609){0}", c.ConsignmentSenderPhone);
                            break;
                        case "4319":
                            if (c.ConsignmentSenderPhone == string.Empty) continue;
                            // Spaces are removed from phone numbers before the 30-character limit,
                            // so they don't become "+" in the field.
                            _gs1Barcode += string.Format("(4319){0}", Gs1Text2DField(c.ConsignmentSenderPhone.Replace(" ", ""), 30));
                            break;
                        case "610":
                            _gs1Barcode += string.Format("(610){0}", c.ConsignmentSenderEmail);
                            break;
                        case "621":
                            _gs1Barcode += string.Format("(621){0}", c.ReceiverName);
                            break;
                        case "4300":
                            _gs1Barcode += string.Format("(4300){0}", Gs1Text2DField(c.ReceiverName, 35));
                            break;
                        case "622":
                            _gs1Barcode += string.Format("(622){0}", c.ReceiverAddress);
                            break;
                        case "4302":
                            if (c.ReceiverAddress == string.Empty) continue;
                            _gs1Barcode += string.Format("(4302){0}", Gs1Text2DField(c.ReceiverAddress, 70));
                            break;
                        case "623":
                            _gs1Barcode += string.Format("(623){0}", c.ReceiverAddress2);
                            break;
                        case "4303":
                            if (c.ReceiverAddress2 == string.Empty) continue;
                            _gs1Barcode += string.Format("(4303){0}", Gs1Text2DField(c.ReceiverAddress2, 70));
                            break;
                        case "624":
                            _gs1Barcode += string.Format("(624){0}", receiverSub == null ? "" : receiverSub.Suburb);
                            break;
                        case "4304":
                            _gs1Barcode += string.Format("(4304){0}", receiverSub == null ? f : Gs1Text2DField(receiverSub.Suburb, 70));
                            break;
                        case "625":
                            _gs1Barcode += string.Format("(625){0}", receiverSub == null ? "" : receiverSub.Postcode);
                            break;
                        case "4305":
                            _gs1Barcode += string.Format("(4305){0}", receiverSub == null ? f : Gs1Text2DField(receiverSub.Postcode, 70));
                            break;
                        case "626":
                            _gs1Barcode += string.Format("(626){0}", receiverSub == null ? "" : receiverSub.State);
                            break;
                        case "4306":
                            _gs1Barcode += string.Format("(4306){0}", receiverSub == null ? f : Gs1Text2DField(receiverSub.State, 70));
                            break;
                        case "627":
                            _gs1Barcode += string.Format("(627){0}", receiverSub == null ? "" : receiverSub.IdCountry > 0 ? receiverSub.UpToCountryByIdCountry.CountryGs1Code : "");
                            break;
                        case "4307":
                            _gs1Barcode += string.Format("(4307){0}", receiverSub == null ? f : receiverSub.IdCountry > 0 ? receiverSub.UpToCountryByIdCountry.CountryShortName : f);
                            break;
                        case "628":
                            _gs1Barcode += string.Format("(628){0}", c.ConsignmentReceiverContact);
                            break;
                        case "4301":
                            if (c.ConsignmentReceiverContact == string.Empty) continue;
                            _gs1Barcode += string.Format("(4301){0}", Gs1Text2DField(c.ConsignmentReceiverContact, 35));
                            break;
                        case "629":
                            _gs1Barcode += string.Format("(629){0}", c.ConsignmentReceiverPhone);
                            break;
                        case "4308":
                            if (c.ConsignmentReceiverPhone == string.Empty) continue;
                            _gs1Barcode += string.Format("(4308){0}", Gs1Text2DField(c.ConsignmentReceiverPhone.Replace(" ", ""), 30));
                            break;
                        case "630":
                            _gs1Barcode += string.Format("(630){0}", c.ConsignmentReceiverEmail);
                            break;
                        case "640":
                            _gs1Barcode += string.Format("(640){0}", c.PickupSpecialInstructions);
                            break;
                        case "641":
                            _gs1Barcode += string.Format("(641){0}", c.SpecialInstructions);
                            break;
                        case "642":
                            _gs1Barcode += string.Format("(642){0}", c.SenderReference);
                            break;
                        case "643":
                            // Total quantity prefers the decimal value, then the whole-number
                            // count, then 0. It is written with 2 implied decimals.
                            _gs1Barcode += string.Format("(643){0}", Gs1NumberField(((c.ConsignmentTotalQtyDecimal ?? (c.ConsignmentTotalQty ?? 0))).ToString().ToDecimal(), 2));
                            break;
                        case "3102":
                            // Uses the precomputed per-unit weight, so a zero quantity gives
                            // "000000" here instead of the undivided weight that code 310 would
                            // give.
                            _gs1Barcode += string.Format("(3102){0}", Gs1NumberField(singleWeight, 0, 2, 6));
                            break;
                        case "3113":
                            _gs1Barcode += string.Format("(3113){0}", Gs1NumberField((crs.Length ?? 0).ToString().ToDecimal(), 0, 3, 6));
                            break;
                        case "3123":
                            _gs1Barcode += string.Format("(3123){0}", Gs1NumberField((crs.Width ?? 0).ToString().ToDecimal(), 0, 3, 6));
                            break;
                        case "3133":
                            _gs1Barcode += string.Format("(3133){0}", Gs1NumberField((crs.Height ?? 0).ToString().ToDecimal(), 0, 3, 6));
                            break;
                        case "3302":
                            // Writes the same per-unit weight as 3102, only under a different
                            // label.
                            _gs1Barcode += string.Format("(3302){0}", Gs1NumberField(singleWeight, 0, 2, 6));
                            break;
                        case "3313":
                            _gs1Barcode += string.Format("(3313){0}", Gs1NumberField((crs.Length ?? 0).ToString().ToDecimal(), 0, 3, 6));
                            break;
                        case "3323":
                            _gs1Barcode += string.Format("(3323){0}", Gs1NumberField((crs.Width ?? 0).ToString().ToDecimal(), 0, 3, 6));
                            break;
                        case "3333":
                            _gs1Barcode += string.Format("(3333){0}", Gs1NumberField((crs.Height ?? 0).ToString().ToDecimal(), 0, 3, 6));
                            break;
                        case "644":
                            // Item description in upper case, with no length limit or separator.
                            _gs1Barcode += string.Format("(644){0}", crs.Description.ToUpper());
                            break;
                        default:
                            continue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in lookups, casts or formatting throws away the elements built so
                // far.
                return "";
            }

            return _gs1Barcode;
        }

        /// <summary>
        /// Replaces spaces with "+" and then trims, so Trim only strips other whitespace such as
        /// tabs or newlines. Values longer than maxLength are cut to maxLength with no separator.
        /// Shorter values, and values of exactly maxLength, get the separator appended. For
        /// example, "12 Main St" with a limit of 70 becomes "12+Main+St" plus the separator.
        /// </summary>
        private string Gs1Text2DField(string val, int maxLength)
        {
            string gSep = Convert.ToChar(0x1D).ToString();
            string concatVal = val.Replace(" ", "+").Trim();

            if (concatVal.Length > maxLength)
            {
                concatVal = concatVal.Substring(0, maxLength);
            }
            else
            {
                concatVal += gSep;
            }
            return concatVal;
        }

        /// <summary>
        /// The shorter overloads fill in defaults: a divisor of 0 (no division), 2 decimal places,
        /// and a total length of 6.
        /// </summary>
        private string Gs1NumberField(decimal val1)
        {
            return Gs1NumberField(val1, 0, 2, 6);
        }

        private string Gs1NumberField(decimal val1, int decimalPlaces)
        {
            return Gs1NumberField(val1, 0, decimalPlaces, 6);
        }

        private string Gs1NumberField(decimal val1, decimal val2)
        {
            return Gs1NumberField(val1, val2, 2, 6);
        }

        private string Gs1NumberField(decimal val1, decimal val2, int decimalPlaces)
        {
            return Gs1NumberField(val1, val2, decimalPlaces, 6);
        }

        /// <summary>
        /// When val2 is non-zero, val1 is divided by it first. The result is multiplied by 10 to
        /// the power of decimalPlaces, rounded to a whole number with the AlwaysRoundUp option, and
        /// left-padded with zeros to totalLength. For example, 0.45 with 3 places becomes 450, then
        /// "000450".
        /// </summary>
        private string Gs1NumberField(decimal val1, decimal val2, int decimalPlaces, int totalLength)
        {
            // A divisor of 0 means "no divisor", which also keeps a zero quantity from causing a
            // divide-by-zero.
            if (val2 != default(decimal))
                val1 /= val2;

            int decPlace = 1;
            switch (decimalPlaces)
            {
                case 1: decPlace = 10; break;
                case 2: decPlace = 100; break;
                case 3: decPlace = 1000; break;
                case 4: decPlace = 10000; break;
                case 5: decPlace = 100000; break;
                // Decimal places of 0, negative values, or more than 5 leave the scale at 1, so
                // the value is only rounded.
                default: break;
            }

            // PadLeft never shortens, so values wider than totalLength are written at full width.
            return (HelperMethods.RoundDecimal(val1 * decPlace, 0, RoundingOptions.AlwaysRoundUp)).ToString().PadLeft(totalLength, '0');
        }


        /// <summary>
        /// Consignment-level variant that takes a consignment id instead of an item id. Arguments
        /// are handled just as in Gs1BarcodeV2, but it supports only codes 401, 420, 421 and 422,
        /// using raw stored values with no padding or check digit.
        /// </summary>
        public string Gs1Barcode(params object[] val)
        {
            string _gs1Barcode = "";

            try
            {
                if (val.Length < 2)
                    return _gs1Barcode;

                List<string> gs1Comp = new List<string>();
                var conId = 0L;

                foreach (var item in val)
                {
                    if (item == null)
                        continue;

                    if (conId == 0)
                    {
                        conId = (long)item;
                    }
                    else
                    {
                        gs1Comp.Add((string)item);
                    }
                }

                Consignment c = new Consignment();
                c.ForceDataBaseGroup(GetDatabaseGroupForced());

                if (!c.LoadByPrimaryKey(conId))
                    return "";

                Suburbs senderSub;
                // The receiver suburb is looked up once up front. The sender suburb is looked up
                // only when code 422 is requested, and again for each repeat of that code.
                Suburbs receiverSub = SuburbHelper.GetSuburb(c.ReceiverIdSuburb ?? 0);

                foreach (var code in gs1Comp)
                {
                    switch (code)
                    {
                        case "401":
                            _gs1Barcode += string.Format("(401){0}", c.ConsignmentNumber);
                            break;
                        case "420":
                            // Unlike Gs1BarcodeV2, the postcode is not padded to 5 digits here.
                            _gs1Barcode += string.Format("(420){0}", receiverSub.Postcode);
                            break;
                        case "421":
                            _gs1Barcode += string.Format("(421){0}{1}", receiverSub.UpToCountryByIdCountry.CountryGs1Code, receiverSub.Postcode);
                            break;
                        case "422":
                            senderSub = SuburbHelper.GetSuburb(c.SenderIdSuburb ?? 0);
                            _gs1Barcode += string.Format("(422){0}", senderSub.UpToCountryByIdCountry.CountryGs1Code, senderSub.Postcode);
                            break;
                        default:
                            continue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown while the suburb data is read, makes the
                // whole result an empty string.
                return "";
            }

            return _gs1Barcode;
        }

        /// <summary>
        /// Forwards to the six-argument overload, passing "E" as the final argument.
        /// </summary>
        protected string CreateTollManifest2D(object idManifest, object manifestNumber, object pageNumber, object totalPages, object jobsPerPage)
        {
            return CreateTollManifest2D(idManifest, manifestNumber, pageNumber, totalPages, jobsPerPage, "E");
        }
    }
}
