/*
 * Gets live freight quotes from four carrier web services and turns the price each returns into
 * rows, levies and taxes on a RateServiceDetailDto. Each method looks up the sender and receiver
 * suburbs through SuburbHelper and builds a carrier-specific request from the rows of input.List,
 * skipping rows whose Qty is zero or negative. It then rewrites the configured webservice Url to
 * the quote endpoint and sends the call through WebserviceProxy, blocking on the task's Result.
 * When the price is usable, it adds one flat-rate row built from the first input row, adds tax and
 * sometimes levies, sets SenderZone and ReceiverZone to the uppercased suburbs, turns on
 * IgnoreRateIsCompleteValidate and calls ValidateResult. What the boolean result means differs by
 * method and is described on each method.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using BusinessObjects;
using DortaNix.Common.Comminucations;

namespace DortaNix.Common.DataAssistance
{
    public partial class RateCalculator
    {
        /// <summary>
        /// Returns false only from the late ServiceType mismatch check. Every other exit returns
        /// true, whether or not a row was added, including missing suburbs, missing credentials, an
        /// empty service code, a failed call and a zero price.
        /// </summary>
        private static bool CapitalTransportPriceApi(RateServiceRequestDto input, RateCalculatorLogicHelperDto rateCalcLogicHelper, RateServiceDetailDto rateResult, RateServiceCalculatorHelper helper, WebserviceServerSettingsDto webServiceSettings, ExportRule exportRule)
        {
            var rrLevleTitle = rateResult.RateLevelTitle;
            // Stops before any web call when a specific ServiceType was requested and this rate
            // level has a different non-empty title, so only the requested level is quoted.
            if (input.ServiceType != null && input.ServiceType != string.Empty && rrLevleTitle != null && rrLevleTitle != string.Empty && rrLevleTitle != input.ServiceType) return true;

            WebserviceDto dto = new WebserviceDto();
            dto.ServerSettings = webServiceSettings;
            var senderResult = SuburbHelper.GetSuburb(input.SenderIdSuburb);
            var receiverResult = SuburbHelper.GetSuburb(input.ReceiverIdSuburb);
            if (senderResult == null || receiverResult == null) return true;

            // For the HunterExpress client, the exportRule passed in is replaced by a rule loaded
            // by a fixed key chosen from the sender's state. Senders in any other state keep the
            // rule that was passed in.
            if (input.IdClient == Consts.HunterExpressIdClient)
            {
                if (senderResult.State == "SA")
                {
                    exportRule = new ExportRule();
                    exportRule.LoadByPrimaryKey(286438);
                }
                else if (senderResult.State == "VIC")
                { 
                    exportRule = new ExportRule();
  exportRule.LoadByPrimaryKey(286413);
                }
                else if (senderResult.State == "QLD")
                {
                    exportRule = new ExportRule();
                    exportRule.LoadByPrimaryKey(286363);
                }
                else if (senderResult.State == "WA")
                {
                    exportRule = new ExportRule();
                    exportRule.LoadByPrimaryKey(286388);
                }
            }

            // The credentials come from the rule's template key values, deserialized into a
            // dictionary. If apikey, apiusername or accountcode is missing or empty, the method
            // returns true without a quote.
            var ruleKeyValues = exportRule.ExportRuleTemplateKeyValues.Deserialize<Dictionary<string, string>>();
            if (ruleKeyValues == null || !ruleKeyValues.ContainsKey("apikey") || !ruleKeyValues.ContainsKey("apiusername") || !ruleKeyValues.ContainsKey("accountcode") || ruleKeyValues["apikey"] == string.Empty || ruleKeyValues["apiusername"] == string.Empty || ruleKeyValues["accountcode"] == string.Empty) { return true; }

            var quoteRequest = new CapitalTransportQuoteRequestDtoV2();
            decimal weight = 0;
            decimal qty = 0;
            decimal cuberForce = 0;
            decimal height = 0; decimal width = 0; decimal length = 0;
            decimal weightForce = 0;
            decimal palletCount = 0;
            // Builds the totals used by the band checks below: summed qty and weight, a pallet
            // count, and the dimensions of the largest row.
            foreach (var r in input.List)
            {
                if (r.Qty <= 0) continue;
                qty += r.Qty;
                // The row's Weight is added as given and is not multiplied by Qty.
                weight += r.Weight;

                cuberForce += (r.Length * r.Width * r.Height * r.CubicQty);
                // A row counts as pallets when its description contains "pallet" or "plt" in any
                // case, and it adds its whole Qty to palletCount.
                if (r.Description.ToLower().Contains("pallet") || r.Description.ToLower().Contains("plt")) { palletCount += r.Qty; };
                // All three dimensions are taken from one row whenever any one of them is larger,
                // so they are not per-axis maxima. For example, a row of 1 x 0.2 x 0.2 followed by
                // a row of 0.5 x 0.5 x 0.5 ends with length 0.5, because the second row's width
                // beats 0.2.
                if (r.Length > length || r.Height > height || r.Width > width)
                {
                    height = r.Height;
                    width = r.Width;
                    length = r.Length;
                }
                if (r.Weight > weightForce) { weightForce = r.Weight; }
            }

            int weightInt = weight.ToString().ToInt(1);
            int qtyInt = qty.ToString().ToInt(1);
            // The quantity sent is never less than 1.
            if (qtyInt <= 1) qtyInt = 1;
            quoteRequest.UserCredentials.Username = ruleKeyValues["apiusername"];
            quoteRequest.UserCredentials.SharedKey = ruleKeyValues["apikey"];
            quoteRequest.AccountCode = ruleKeyValues["accountcode"];
            // The sender's state is mapped to a numeric string code. A state outside these five
            // leaves State unset.
            if (senderResult.State == "NSW")
            {
                quoteRequest.State = "2";
            }
            else if (senderResult.State == "VIC")
            {
                quoteRequest.State = "1";
            }
            else if (senderResult.State == "QLD")
            {
                quoteRequest.State = "3";
            }
            else if (senderResult.State == "SA")
            {
                quoteRequest.State = "4";
            }
            else if (senderResult.State == "WA")
            {
                quoteRequest.State = "5";
            }
            // The carrier service code is resolved from the client and this level's title. An
            // empty code means the level has no carrier equivalent, and the method returns true.
            quoteRequest.ServiceCode = ConsignmentServiceTypeHelper.GetConsignmentServiceTypeShortname(input.IdClient, rateResult.RateLevelTitle);
            if (quoteRequest.ServiceCode == string.Empty) return true;

            // The earlier check already returned when both values are non-empty and differ, so
            // this false covers the remaining mismatches, such as a requested ServiceType when the
            // level title is empty.
            if (input.ServiceType != string.Empty && input.ServiceType != rateResult.RateLevelTitle) return false;


            // The weight and size bands apply only when no ServiceType was requested. When one was
            // requested, the matching level is quoted without these limits.
            if (input.ServiceType == string.Empty)
            {
                if (input.IdClient == Consts.HunterExpressIdClient)
                {
                    // HunterExpress accepts only these five codes. Any other code returns true
                    // unquoted, and no band limits are checked.
                    if (quoteRequest.ServiceCode != "SC" && quoteRequest.ServiceCode != "SH" && quoteRequest.ServiceCode != "S1" && quoteRequest.ServiceCode != "SF4L" && quoteRequest.ServiceCode != "SF8L")
                    {
                        return true;
                    }
                }
                else
                {
                    // Each code family has upper limits and, from SH on, a lower bound, so a
                    // consignment is quoted only in the band that fits it. Codes outside every
                    // listed family pass unchecked.
                    if (quoteRequest.ServiceCode == "SC" || quoteRequest.ServiceCode == "EC" || quoteRequest.ServiceCode == "VC")
                    {
                        if (weight > 25 || length > Convert.ToDecimal(0.5) || width > Convert.ToDecimal(0.5) || height > Convert.ToDecimal(0.5))
                        {
                            return true;
                        }
                    }
                    else if (quoteRequest.ServiceCode == "SH" || quoteRequest.ServiceCode == "EH" || quoteRequest.ServiceCode == "VH")
                    {
                        // For example, SH with 20 kg total is rejected because 0 < 20 < 25, which
                        // sends it to the SC band. With 30 kg and all dimensions at 1.0 it passes.
                        if (weight > 500 || length > Convert.ToDecimal(1.2) || width > Convert.ToDecimal(1.5) || height > Convert.ToDecimal(1.5)
                            || (weight < 25 && weight > 0))
                        {
                            return true;
                        }
                    }
                    else if (quoteRequest.ServiceCode == "S1" || quoteRequest.ServiceCode == "V1" || quoteRequest.ServiceCode == "E1")
                    {
                        // The S1 lower bound applies only when the item also fits within SH
                        // dimensions. A 300 kg item 2.0 long is still quoted as S1, while the same
                        // weight at 1.0 long is rejected.
                        if (weight > 1000 || length > Convert.ToDecimal(2.4) || width > Convert.ToDecimal(1.5) || height > Convert.ToDecimal(2)
                            || (weight < 500 && weight > 0 && length <= Convert.ToDecimal(1.2) && width <= Convert.ToDecimal(1.5) && height <= Convert.ToDecimal(1.5)))
                        {
                            return true;
                        }
                    }
                    else if (quoteRequest.ServiceCode == "SF2L" || quoteRequest.ServiceCode == "EF2L" || quoteRequest.ServiceCode == "VF2L" || quoteRequest.ServiceCode == "S2L")
                    {
                        // More than 3 pallets, or a weight between 0 and 1000, moves the
                        // consignment out of this band.
                        if (weight > 2000 || length > Convert.ToDecimal(3.6) || width > Convert.ToDecimal(2) || height > Convert.ToDecimal(2) || palletCount > Convert.ToDecimal(3) || (weight < 1000 && weight > 0))
                        {
                            return true;
                        }
                    }
                    else if (quoteRequest.ServiceCode == "SF4L" || quoteRequest.ServiceCode == "EF4L" || quoteRequest.ServiceCode == "VF4L" || quoteRequest.ServiceCode == "S4L")
                    {
                        // The lower bound depends on pallets. With none, a weight under 2000 is
                        // rejected. With 1 to 3 pallets, a weight under 2000 is also rejected.
                        // With 4 pallets at 1500 kg the load passes, because the pallet count
                        // alone places it here.
                        if (weight > 4000 || length > Convert.ToDecimal(4.2) || width > Convert.ToDecimal(2.4) || height > Convert.ToDecimal(2) || palletCount > Convert.ToDecimal(6)
                            || ((weight < 2000 && weight > 0 && palletCount <= 0) || (palletCount > 0 && palletCount <= 3 && weight < 2000)))
                        {
                            return true;
                        }
                    }
                    else if (quoteRequest.ServiceCode == "SF6L" || quoteRequest.ServiceCode == "EF6L" || quoteRequest.ServiceCode == "VF6L" || quoteRequest.ServiceCode == "SF6HY" || quoteRequest.ServiceCode == "EF6HY" || quoteRequest.ServiceCode == "VF6HY" || quoteRequest.ServiceCode == "S6L" || quoteRequest.ServiceCode == "S6HY")
                    {
                        // The same pattern as the 4L band, with the limits moved up one step: 6000
                        // kg upper, 4000 kg lower, and up to 6 pallets rejected when under the
                        // lower weight.
                        if (weight > 6000 || length > Convert.ToDecimal(5.4) || width > Convert.ToDecimal(2.4) || height > Convert.ToDecimal(2) || palletCount > Convert.ToDecimal(8)
                            || ((weight < 4000 && weight > 0 && palletCount <= 0) || (palletCount > 0 && palletCount <= 6 && weight < 4000))
                            )
                        {
                            return true;
                        }
                    }
                    else if (quoteRequest.ServiceCode == "SF8L" || quoteRequest.ServiceCode == "EF8L" || quoteRequest.ServiceCode == "VF8L" || quoteRequest.ServiceCode == "SF8HY" || quoteRequest.ServiceCode == "EF8HY" || quoteRequest.ServiceCode == "VF8HY" || quoteRequest.ServiceCode == "S8L" || quoteRequest.ServiceCode == "S8HY")
                    {
                        // The 8L band repeats the pattern with an 8000 kg upper limit, a 6000 kg
                        // lower limit, a pallet cap of 10 and a pallet floor of 8.
                        if (weight > 8000 || length > Convert.ToDecimal(6) || width > Convert.ToDecimal(2.4) || height > Convert.ToDecimal(2) || palletCount > Convert.ToDecimal(10)
                            || ((weight < 6000 && weight > 0 && palletCount <= 0) || (palletCount > 0 && palletCount <= 8 && weight < 6000))
                            )
                        {
                            return true;
                        }
                    }
                    else if (quoteRequest.ServiceCode == "SF12L" || quoteRequest.ServiceCode == "EF12L" || quoteRequest.ServiceCode == "VF12L" || quoteRequest.ServiceCode == "SF12HY" || quoteRequest.ServiceCode == "EF12HY" || quoteRequest.ServiceCode == "VF12HY" || quoteRequest.ServiceCode == "S12L" || quoteRequest.ServiceCode == "S12HY")
                    {
                        // The 12L band repeats the pattern with a 12000 kg upper limit, an 8000 kg
                        // lower limit, a pallet cap of 12 and a pallet floor of 10.
                        if (weight > 12000 || length > Convert.ToDecimal(7.2) || width > Convert.ToDecimal(2.4) || height > Convert.ToDecimal(2) || palletCount > Convert.ToDecimal(12)
                            || ((weight < 8000 && weight > 0 && palletCount <= 0) || (palletCount > 0 && palletCount <= 10 && weight < 8000))
                            )
                        {
                            return true;
                        }
                    }
                    else if (quoteRequest.ServiceCode == "SF14L" || quoteRequest.ServiceCode == "EF14L" || quoteRequest.ServiceCode == "VF14L" || quoteRequest.ServiceCode == "SF14HY" || quoteRequest.ServiceCode == "EF14HY" || quoteRequest.ServiceCode == "VF14HY" || quoteRequest.ServiceCode == "S14L" || quoteRequest.ServiceCode == "S14HY")
                    {
                        // The 14L band repeats the pattern with a 14000 kg upper limit, a 12000 kg
                        // lower limit, a pallet cap of 14 and a pallet floor of 12.
                        if (weight > 14000 || length > Convert.ToDecimal(8.4) || width > Convert.ToDecimal(2.4) || height > Convert.ToDecimal(2) || palletCount > Convert.ToDecimal(14)
                            || ((weight < 12000 && weight > 0 && palletCount <= 0) || (palletCount > 0 && palletCount <= 12 && weight < 12000))
                            )
                        {
                            return true;
                        }
                    }
                    else if (quoteRequest.ServiceCode == "SF20L" || quoteRequest.ServiceCode == "EF20L" || quoteRequest.ServiceCode == "VF20L" || quoteRequest.ServiceCode == "S20L")
                    {
                        // There is no upper weight limit here. Any pallet count from 1 to 14 is
                        // rejected whatever the weight, and so is a weight between 0 and 2000.
                        if (length > Convert.ToDecimal(13.2) || width > Convert.ToDecimal(2.4) || height > Convert.ToDecimal(2) || palletCount > Convert.ToDecimal(22)
                            || ((weight < 2000 && weight > 0) || (palletCount > 0 && palletCount <= 14))
                            )
                        {
                            return true;
                        }
                    }
                }
            }

            // For NSW senders, the 2L codes are sent as the matching 4L code. This happens after
            // the band checks, so validation still used the 2L limits.
            if (quoteRequest.ServiceCode.IsEqual(new string[] { "SF2L", "EF2L", "VF2L" }) && senderResult.State == "NSW")
            {
                if (quoteRequest.ServiceCode == "SF2L") quoteRequest.ServiceCode = "SF4L";
                else if (quoteRequest.ServiceCode == "EF2L") quoteRequest.ServiceCode = "EF4L";
                else if (quoteRequest.ServiceCode == "VF2L") quoteRequest.ServiceCode = "VF4L";
            }

            // For senders outside WA and NSW, the S-prefixed codes are sent as the E-prefixed code
            // with the same suffix.
            if (quoteRequest.ServiceCode.IsEqual(new string[] { "S12L", "S12HY", "S14L", "S14HY", "S2L", "S4L", "S6L", "S6HY", "S8L", "S8HY", "S20L" }) && senderResult.State != "WA" && senderResult.State != "NSW")
            {
                if (quoteRequest.ServiceCode == "S2L") quoteRequest.ServiceCode = "E2L";
                else if (quoteRequest.ServiceCode == "S4L") quoteRequest.ServiceCode = "E4L";
                else if (quoteRequest.ServiceCode == "S6L") quoteRequest.ServiceCode = "E6L";
                else if (quoteRequest.ServiceCode == "S6HY") quoteRequest.ServiceCode = "E6HY";
                else if (quoteRequest.ServiceCode == "S8L") quoteRequest.ServiceCode = "E8L";
                else if (quoteRequest.ServiceCode == "S8HY") quoteRequest.ServiceCode = "E8HY";
                else if (quoteRequest.ServiceCode == "S20L") quoteRequest.ServiceCode = "E20L";
                else if (quoteRequest.ServiceCode == "S12L") quoteRequest.ServiceCode = "E12L";
                else if (quoteRequest.ServiceCode == "S14L") quoteRequest.ServiceCode = "E14L";
                else if (quoteRequest.ServiceCode == "S12HY") quoteRequest.ServiceCode = "E12HY";
                else if (quoteRequest.ServiceCode == "S14HY") quoteRequest.ServiceCode = "E14HY";
            }

            // Only suburb and postcode are sent for each end. Street details are added only when
            // an address was supplied.
            quoteRequest.FromSuburb = senderResult.Suburb;
            quoteRequest.FromPostCode = senderResult.Postcode;
            quoteRequest.ToSuburb = receiverResult.Suburb;
            quoteRequest.ToPostCode = receiverResult.Postcode;
            if (input.SenderAddress != string.Empty)
            {
                quoteRequest.FromDetail1 = input.SenderAddress;
            }
            if (input.ReceiverAddress != string.Empty)
            {
                quoteRequest.ToDetail1 = input.ReceiverAddress;
            }
            quoteRequest.TotalItems = qtyInt.ToString();
            // A test Url has /Quote appended. Otherwise the Booking segment, in either case, is
            // swapped for Quote. The Url is changed on webServiceSettings, which
            // dto.ServerSettings was set to above.
            if (webServiceSettings.Url.ToLower().Contains("test"))
            {
                webServiceSettings.Url = webServiceSettings.Url + String.Format("/Quote");
            }
            else
            {
                webServiceSettings.Url = webServiceSettings.Url.Replace("Booking", "Quote").Replace("booking", "Quote");
            }
            webServiceSettings.HttpMethod = WebserviceExportMethodTypes.Post;
            var body = quoteRequest.Serialize();
            dto.Body = body;
            // Reading Result blocks until the call finishes.
            var resultTask = WebserviceProxy.SendWebservice(dto);
            if (resultTask.Result.Success)
            {
                var webServiceResult = resultTask.Result.ResultBody.Deserialize<CapitalTransportQuoteResponseDtoV2>();
                // Only a positive ex-GST job price produces a row. A zero or unparsable price
                // leaves rateResult unchanged.
                if (webServiceResult != null && webServiceResult.JobPriceExGst.ToDecimal() > 0)
                {
                    // The single flat-rate row is built from the first input row and labelled with
                    // the level title. The whole job price is stored as one value with quantity 1.
                    var rrRow = new RateServiceDetailRowDto(input.List[0], RateServicePriceType.FlatRate, rateResult.RateLevelTitle, rateResult);
                    rateResult.ItemRowList.Add(rrRow);
                    rrRow.AddValue(1, webServiceResult.JobPriceExGst.ToDecimal(), RateServicePriceType.FlatRate);
                    // Levy and tax are inserted only after the freight row exists, then the result
                    // is validated with the completeness check skipped.
                    InsertServiceRateLevy(rateResult, rateCalcLogicHelper, input.IdClient);
                    InsertServiceTax(rateResult, rateCalcLogicHelper);
                    rateResult.RateCalcHelper.SenderZone = senderResult.Suburb.ToUpper();
                    rateResult.RateCalcHelper.ReceiverZone = receiverResult.Suburb.ToUpper();
                    rateResult.IgnoreRateIsCompleteValidate = true;
                    rateResult.ValidateResult();
                }
            }
            // Returns true whether or not a price was added.
            return true;
        }

       

        /// <summary>
        /// Returns false when credentials, suburbs, the call or a positive price is missing, and
        /// true only after a row is added.
        /// </summary>
        private static bool FastwayPriceApi(RateServiceRequestDto input, RateCalculatorLogicHelperDto rateCalcLogicHelper, RateServiceDetailDto rateResult, RateServiceCalculatorHelper helper, WebserviceServerSettingsDto webServiceSettings, ExportRule exportRule)
        {
            WebserviceDto dto = new WebserviceDto();
            dto.ServerSettings = webServiceSettings;

            // Needs a non-empty apikey and senderfranchisecode from the rule's template key
            // values. Both go into the lookup Url.
            var ruleKeyValues = exportRule.ExportRuleTemplateKeyValues.Deserialize<Dictionary<string, string>>();
            if (ruleKeyValues == null || !ruleKeyValues.ContainsKey("apikey") ||
                !ruleKeyValues.ContainsKey("senderfranchisecode") || ruleKeyValues["apikey"] == string.Empty || ruleKeyValues["senderfranchisecode"] == string.Empty) { return false; }

            var senderResult = SuburbHelper.GetSuburb(input.SenderIdSuburb);
            var receiverResult = SuburbHelper.GetSuburb(input.ReceiverIdSuburb);
            if (senderResult == null || receiverResult == null) return false;
            string consignmentDescriptions = string.Empty;
            decimal weight = 0;
            decimal qty = 0;
            decimal cuberForce = 0;
            foreach (var r in input.List)
            {
                if (r.Qty <= 0) continue;
                qty += r.Qty;
                weight += r.Weight;
                cuberForce += (r.Length * r.Width * r.Height * r.CubicQty);
                if (!consignmentDescriptions.Contains(r.Description))
                {
                    consignmentDescriptions += (consignmentDescriptions == string.Empty ? "" : "|") + r.Description;
                }
            }
            // The weight is raised to cubic volume times 250 when that is larger, then divided
            // into a per-item weight. For example, 10 kg over 2 items with 0.1 cubic becomes 25,
            // then 12.5 per item.
            if (cuberForce * 250 > weight) weight = cuberForce * 250;
            if (qty > 1) weight = weight / qty;
            // Both values are converted to int and floored at 1, so the Url never carries a zero
            // weight.
            int weightInt = weight.ToString().ToInt(1);
            int qtyInt = qty.ToString().ToInt(1);
            if (qtyInt <= 1) qtyInt = 1;
            if (weightInt <= 1) weightInt = 1;

            // Keeps only the domain of the configured Url and appends a lookup path. The path
            // holds the franchise code, the uppercased receiver suburb and postcode, the per-item
            // weight, today's date in d/M/yyyy form, and the api key. No body is set on dto.
            webServiceSettings.Url = webServiceSettings.Url.DomainUrl() +
                String.Format("/v4/psc/lookup/{0}/{1}/{2}/{3}?pickupDate={4}&api_key={5}",
                  ruleKeyValues["senderfranchisecode"],
                  receiverResult.Suburb.ToUpper(),
                  receiverResult.Postcode,
                  weightInt,
                  DateTime.Today.ToString("d/M/yyyy"),
                  ruleKeyValues["apikey"]);
            webServiceSettings.HttpMethod = WebserviceExportMethodTypes.Post;

            var resultTask = WebserviceProxy.SendWebservice(dto);
            if (resultTask.Result.Success)
            {
                var webServiceResult = resultTask.Result.ResultBody.Deserialize<FastwayQuoteResponseDto>();
                if (webServiceResult == null || webServiceResult.result == null || webServiceResult.result.services.Count <= 0) return false;

                FastwayQuoteResponse4Dto selectedQuote = null;
                // Picks the cheapest service by per-item ex-GST price times qtyInt. Non-positive
                // prices are skipped, and on a tie the earlier service is kept.
                foreach (var q in webServiceResult.result.services)
                {
                    var qQuote = q.totalprice_normal_exgst.ToDecimal() * qtyInt;
                    if (qQuote <= 0) continue;
                    if (selectedQuote == null)
                    {
                        selectedQuote = q;
                    }
                    else
                    {
                        var selectedQuote2 = selectedQuote.totalprice_normal_exgst.ToDecimal() * qtyInt;
                        if (qQuote < selectedQuote2)
                        {
                            selectedQuote = q;
                        }
                    }
                }

                if (selectedQuote == null) return false;

                var selectedType = selectedQuote.type;
                // The label is the service type with the name appended in brackets, unless the
                // type already contains the name. For example, type "A" and name "B" give "A (B)".
                if (!selectedType.Contains(selectedQuote.name)) selectedType = selectedType + " (" + selectedQuote.name + ")";

                var rrRow = new RateServiceDetailRowDto(input.List[0], RateServicePriceType.FlatRate, selectedType, rateResult);
                rateResult.ItemRowList.Add(rrRow);
                // Price times the floored item count. For example, 8.50 per item with 3 items
                // gives 25.50.
                var selectedPrice = selectedQuote.totalprice_normal_exgst.ToDecimal() * qtyInt;
                rrRow.AddValue(1, selectedPrice, RateServicePriceType.FlatRate);
                // Only tax is inserted here. No levy is added for this carrier.
                InsertServiceTax(rateResult, rateCalcLogicHelper);
                rateResult.RateCalcHelper.SenderZone = senderResult.Suburb.ToUpper();
                rateResult.RateCalcHelper.ReceiverZone = receiverResult.Suburb.ToUpper();
                rateResult.IgnoreRateIsCompleteValidate = true;
                rateResult.ValidateResult();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false when a suburb is missing or a successful response carries no usable price.
        /// It returns true both after adding a row and after recording errors from a failed call.
        /// </summary>
        private static bool CouriersPleasePriceApi(RateServiceRequestDto input, RateCalculatorLogicHelperDto rateCalcLogicHelper, RateServiceDetailDto rateResult, RateServiceCalculatorHelper helper, WebserviceServerSettingsDto webServiceSettings, ExportRule exportRule)
        {
            WebserviceDto dto = new WebserviceDto();
            dto.ServerSettings = webServiceSettings;

            var quoteRequest = new CouriersPleaseQuoteRequestDto();
            var senderResult = SuburbHelper.GetSuburb(input.SenderIdSuburb);
            var receiverResult = SuburbHelper.GetSuburb(input.ReceiverIdSuburb);
            if (senderResult == null || receiverResult == null) return false;
            quoteRequest.fromPostcode = senderResult.Postcode;
            quoteRequest.fromSuburb = senderResult.Suburb.ToUpper();
            quoteRequest.toPostcode = receiverResult.Postcode;
            quoteRequest.toSuburb = receiverResult.Suburb.ToUpper();
            string consignmentDescriptions = string.Empty;
            // Each row with a positive Qty becomes one request item. Its dimensions are multiplied
            // by 100 and converted to int, and its weight is kept as a decimal.
            foreach (var r in input.List)
            {
                if (r.Qty <= 0) continue;
                quoteRequest.items.Add(new CouriersPleaseQuoteRequest2Dto()
                {
                    quantity = r.Qty.TrimZeroWithMinMax().ToInt(0),
                    length = (r.Length * 100).TrimZeroWithMinMax().ToInt(0),
                    width = (r.Width * 100).TrimZeroWithMinMax().ToInt(0),
                    height = (r.Height * 100).TrimZeroWithMinMax().ToInt(0),
                    physicalWeight = r.Weight.TrimZeroWithMinMax().ToDecimal(),
                });
                // Descriptions are joined with "|" for the row label. The check is a substring
                // test, so a description already contained in an earlier one is not added again.
                if (!consignmentDescriptions.Contains(r.Description))
                {
                    consignmentDescriptions += (consignmentDescriptions == string.Empty ? "" : "|") + r.Description;
                }
            }

            var body = quoteRequest.Serialize();
            // The whole Url is lowercased before the create path is replaced, so the replacement
            // matches whatever casing was configured, and the sent Url is entirely lowercase.
            webServiceSettings.Url = webServiceSettings.Url.ToLower().Replace("v1/domestic/shipment/create", "v2/domestic/quote");
            webServiceSettings.HttpMethod = WebserviceExportMethodTypes.Post;
            dto.Body = body;
            var resultTask = WebserviceProxy.SendWebservice(dto);
            if (resultTask.Result.Success)
            {
                var webServiceResult = resultTask.Result.ResultBody.Deserialize<CouriersPleaseQuoteResponseDto>();
                // A usable response needs at least one data entry, a positive freight charge in
                // the first entry, and a responseCode of "success" in any case.
                if (webServiceResult == null || webServiceResult.data.Count <= 0 || webServiceResult.data[0].CalculatedFreightCharge.ToDecimal() <= 0 || webServiceResult.responseCode.ToLower() != "success")
                {
                    return false;
                }

                // The row is labelled with the joined item descriptions, and only the freight
                // charge goes into it.
                var rrRow = new RateServiceDetailRowDto(input.List[0], RateServicePriceType.FlatRate, consignmentDescriptions, rateResult);
                rateResult.ItemRowList.Add(rrRow);
                var chargeValue = webServiceResult.data[0].CalculatedFreightCharge.ToDecimal();
                var chargeValue2 = webServiceResult.data[0].CalculatedFuelCharge.ToDecimal();
                rrRow.AddValue(1, chargeValue, RateServicePriceType.FlatRate);
                // For agent prices, GST is added directly as 10% of freight plus fuel. For
                // example, 100 freight and 12 fuel give 11.20. Otherwise the normal tax insertion
                // is used.
                if (input.RequestAgentPrice)
                {
                    rateResult.TaxList.Add(new RateServiceTaxDto(rateResult)
                    {
                        FixedValue = (chargeValue2 + chargeValue) * (decimal)0.1,
                        Title = "GST"
                    });
                }
                else
                {
                    InsertServiceTax(rateResult, rateCalcLogicHelper);
                }
                // A positive fuel charge becomes its own fixed levy row, kept separate from the
                // freight value.
                if (chargeValue2 > 0)
                {
                    rateResult.RateLevyList.Add(new RateServiceLevyRowDto(rateResult)
                    {
                        FixedValue = chargeValue2,
                        Title = "Fuel  Levy"
                    });
                }
                rateResult.RateCalcHelper.SenderZone = senderResult.Suburb.ToUpper();
                rateResult.RateCalcHelper.ReceiverZone = receiverResult.Suburb.ToUpper();
                rateResult.IgnoreRateIsCompleteValidate = true;
                rateResult.ValidateResult();

                return true;
            }
            else
            {
                // On a failed call, each error in the response body is recorded as "field (type) -
                // description". If the body has no error list, a generic message is recorded.
                var errors = resultTask.Result.ResultBody.Deserialize<CouriersPleaseQuoteResponseErrorsDto>();
                if (errors != null && errors.data != null && errors.data.errors != null)
                {
                    foreach (var e in errors.data.errors)
                    {
                        rateResult.ErrorList.Add(new RateServiceErrorDto(String.Format("{0} ({1}) - {2}", e.field, e.type, e.description)));
                    }
                }
                else
                {
                    rateResult.ErrorList.Add(new RateServiceErrorDto("No price returned"));
                }
            }
            // Returns true even when only errors were recorded, so callers must check ErrorList to
            // tell the outcomes apart.
            return true;
        }

        /// <summary>
        /// Returns false when a suburb is missing or a successful response carries no usable price.
        /// It returns true after adding a row or after recording errors from a failed call.
        /// </summary>
        private static bool DirectFreightPriceApi(RateServiceRequestDto input, RateCalculatorLogicHelperDto rateCalcLogicHelper, RateServiceDetailDto rateResult, RateServiceCalculatorHelper helper, WebserviceServerSettingsDto webServiceSettings, ExportRule exportRule)
        {
            WebserviceDto dto = new WebserviceDto();
            dto.ServerSettings = webServiceSettings;

            var quoteRequest = new DirectFreightGetPriceDto();
            var senderResult = SuburbHelper.GetSuburb(input.SenderIdSuburb);
            var receiverResult = SuburbHelper.GetSuburb(input.ReceiverIdSuburb);
            if (senderResult == null || receiverResult == null) return false;

            quoteRequest.PostcodeFrom = senderResult.Postcode;
            quoteRequest.SuburbFrom = senderResult.Suburb.ToUpper();
            quoteRequest.PostcodeTo = receiverResult.Postcode;
            quoteRequest.SuburbTo = receiverResult.Suburb.ToUpper();
            string consignmentDescriptions = string.Empty;
            foreach (var r in input.List)
            {
                if (r.Qty <= 0) continue;
                // A line is rated PALLET when its description contains "pallet" in any case, and
                // ITEM otherwise.
                var rType = r.Description.ToLower().Contains("pallet") ? "PALLET" : "ITEM";
                // Items, the dimensions (multiplied by 100) and Kgs are sent as ints. Cubic is
                // sent unrounded from the raw dimensions times CubicQty and is not multiplied by
                // Qty.
                quoteRequest.ConsignmentLineItems.Add(new DirectFreightGetPrice2Dto()
                {
                    RateType = rType,
                    Items = r.Qty.TrimZeroWithMinMax().ToInt(0),
                    Length = (r.Length * 100).TrimZeroWithMinMax().ToInt(0),
                    Width = (r.Width * 100).TrimZeroWithMinMax().ToInt(0),
                    Height = (r.Height * 100).TrimZeroWithMinMax().ToInt(0),
                    Kgs = r.Weight.TrimZeroWithMinMax().ToInt(0),
                    Cubic = r.Length * r.Width * r.Height * r.CubicQty,
                });
                // The row label lists each distinct rate type once, for example "ITEM|PALLET".
                if (!consignmentDescriptions.Contains(rType))
                {
                    consignmentDescriptions += (consignmentDescriptions == string.Empty ? "" : "|") + rType;
                }
            }

            var body = quoteRequest.Serialize();
            // The replacement is case-sensitive, so a Url without the exact CreateConsignment
            // segment is sent unchanged.
            webServiceSettings.Url = webServiceSettings.Url.Replace("CreateConsignment", "GetConsignmentPrice");
            webServiceSettings.HttpMethod = WebserviceExportMethodTypes.Post;
            dto.Body = body;
            var resultTask = WebserviceProxy.SendWebservice(dto);
            if (resultTask.Result.Success)
            {
                var webServiceResult = resultTask.Result.ResultBody.Deserialize<DirectFreightGetPriceResponseDto>();
                // A usable response needs a positive TotalFreightCharge and a ResponseMessage of
                // "ok" in any case.
                if (webServiceResult == null || webServiceResult.TotalFreightCharge <= 0 || webServiceResult.ResponseMessage.ToLower() != "ok")
                {
                    return false;
                }

                var rrRow = new RateServiceDetailRowDto(input.List[0], RateServicePriceType.FlatRate, consignmentDescriptions, rateResult);
                rateResult.ItemRowList.Add(rrRow);
                var chargeValue = webServiceResult.TotalFreightCharge;
                rrRow.AddValue(1, chargeValue, RateServicePriceType.FlatRate);
                // Agent-price GST is 10% of freight plus fuel levy, the same calculation as the
                // CouriersPlease quote.
                if (input.RequestAgentPrice)
                {
                    rateResult.TaxList.Add(new RateServiceTaxDto(rateResult)
                    {
                        FixedValue = (webServiceResult.FuelLevyCharge + webServiceResult.TotalFreightCharge) * (decimal)0.1,
                        Title = "GST"
                    });
                }
                else
                {
                    InsertServiceTax(rateResult, rateCalcLogicHelper);
                }
                // A positive fuel charge is added as a separate fixed levy row, not folded into
                // the freight value.
                if (webServiceResult.FuelLevyCharge > 0)
                {
                    rateResult.RateLevyList.Add(new RateServiceLevyRowDto(rateResult)
                    {
                        FixedValue = webServiceResult.FuelLevyCharge,
                        Title = "Fuel  Levy"
                    });
                }
                rateResult.RateCalcHelper.SenderZone = senderResult.Suburb.ToUpper();
                rateResult.RateCalcHelper.ReceiverZone = receiverResult.Suburb.ToUpper();
                rateResult.IgnoreRateIsCompleteValidate = true;
                rateResult.ValidateResult();

                return true;
            }
            else
            {
                // On a failed call, each error message from the body is recorded. If the body has
                // no error list, a generic message is recorded.
                var errors = resultTask.Result.ResultBody.Deserialize<StartrackGetPriceResponseErrorsDto>();
                if (errors != null && errors.errors != null)
                {
                    foreach (var e in errors.errors)
                    {
                        rateResult.ErrorList.Add(new RateServiceErrorDto(e.message));
                    }
                }
                else
                {
                    rateResult.ErrorList.Add(new RateServiceErrorDto("No price returned"));
                }
            }
            // Returns true even when the call failed and only errors were recorded.
            return true;
        }
    }
}
