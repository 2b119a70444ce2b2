/*
 * Builds a StarTrack price request from the sender and receiver suburbs, the service level and the
 * item lines, posts it as JSON through WebserviceProxy, and turns the reply into rate rows, taxes
 * and levies on rateResult. Control runs in order: resolve both suburbs, pick a product code from
 * the export rule's mapping, expand each item line into one request item per unit, send, then
 * either fill rateResult from the first returned shipment or copy the error messages into its
 * ErrorList. It returns false when a suburb is missing or the reply has no positive total cost,
 * and true otherwise, including when the service reports errors.
 */
using BusinessObjects;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using DortaNix.Common.Comminucations;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using System.Web;
using DortaNix.Common.Cache;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using DataAccess;

namespace DortaNix.Common.DataAssistance
{
    public partial class RateCalculator
    {
        #region StarTrack

        /// <summary>
        /// Results reach the caller only through rateResult and through webServiceSettings, whose
        /// Url and HttpMethod this method overwrites.
        /// </summary>
        private static bool StartrackAustpostPriceApi(RateServiceRequestDto input, RateCalculatorLogicHelperDto rateCalcLogicHelper,
                                               RateServiceDetailDto rateResult, RateServiceCalculatorHelper helper,
                                               WebserviceServerSettingsDto webServiceSettings, ExportRule exportRule)
        {
            var webserviceDto = new WebserviceDto();
            webserviceDto.ServerSettings = webServiceSettings;

            StartrackGetPriceDto requestObj = new StartrackGetPriceDto();
            StartrackGetPrice5Dto requestItem = new StartrackGetPrice5Dto();
            requestObj.shipments.Add(requestItem);

            var senderSuburb = SuburbHelper.GetSuburb(input.SenderIdSuburb);
            var receiverSuburb = SuburbHelper.GetSuburb(input.ReceiverIdSuburb);

            // Returns before anything is sent or written to rateResult.
            if (senderSuburb == null || receiverSuburb == null)
            {
                return false;
            }

            requestItem.from.postcode = senderSuburb.Postcode;
            requestItem.from.suburb = senderSuburb.Suburb.ToUpper();
            requestItem.from.state = senderSuburb.State.ToUpper();

            requestItem.to.postcode = receiverSuburb.Postcode;
            requestItem.to.suburb = receiverSuburb.Suburb.ToUpper();
            requestItem.to.state = receiverSuburb.State.ToUpper();

            var MainServiceLevel = string.Empty;
            var MainServiceLevel2 = string.Empty;

            if (input.ServiceType != null)
            {
                MainServiceLevel = input.ServiceType.Trim();
            }

            var productCode = "";

            // MainServiceLevel2 is only filled on this fallback path. Example: a title of
            // "Startrack - Premium" becomes " - Premium", then "  Premium", then "Premium" after
            // the trim, so the mapping can match either the full title or its short form.
            if (MainServiceLevel == string.Empty)
            {
                MainServiceLevel = helper.ServiceLevel.RateServiceLevelTitle;
                MainServiceLevel2 = MainServiceLevel.Replace("Startrack", "").Replace("-", "").Trim();
            }

            // The mapping is read from ExportAdditionalSettings2 as a key/value list, and the
            // first key equal to either form wins. If nothing matches, productCode stays "" and
            // every item is sent with that empty product id.
            if (MainServiceLevel != string.Empty)
            {
                var mapping = exportRule.ExportAdditionalSettings2.Deserialize<List<KeyValueStringDto>>();
                foreach (var keyValueStringDto in mapping)
                {
                    if (keyValueStringDto.Key == MainServiceLevel || keyValueStringDto.Key == MainServiceLevel2)
                    {
                        productCode = keyValueStringDto.Value;
                        break;
                    }
                }
            }

            foreach (var item in input.List)
            {
                // Skipping lines with zero or negative Qty keeps the division below from dividing
                // by zero, and those lines also add no dangerous goods entry.
                if (item.Qty <= 0)
                {
                    continue;
                }
                // Weight is the line total, so it is split per unit. Example: Weight 10 with Qty 4
                // gives 2.5 on each of four request items, while length, width and height are
                // multiplied by 100 (0.45 becomes 45) before TrimZeroWithMinMax.
                var singleWeight = item.Weight / item.Qty;
                for (int i = 0; i < item.Qty; i++)
                {
                    requestItem.items.Add(new StartrackGetPrice4Dto
                    {
                        contains_dangerous_goods = input.HasDangerousGoods,
                        product_id = productCode,
                        packaging_type = item.Description == "Satchel" ? "SAT" : "ITM",
                        length = (DecimalExtensions.TrimZeroWithMinMax(item.Length * 100,0,0)).ToDecimal(),
                        width = (DecimalExtensions.TrimZeroWithMinMax(item.Width * 100, 0, 0)).ToDecimal(),
                        height = (DecimalExtensions.TrimZeroWithMinMax(item.Height * 100, 0, 0)).ToDecimal(),
                        weight = (DecimalExtensions.TrimZeroWithMinMax(singleWeight, 3,0)).ToDecimal()
                    });
                }
                

                if (input.HasDangerousGoods)
                {
                    // The list is made on the first item line; every line with a positive Qty
                    // adds its entry when dangerous goods are set.
                    requestItem.dangerous_goods = requestItem.dangerous_goods ?? new List<StartrackGetPrice6Dto>();
                    // Unlike the items above, this is one entry per line, carrying the whole line
                    // weight and the line Qty as the outer packaging quantity.
                    requestItem.dangerous_goods.Add(new StartrackGetPrice6Dto
                    {
                        un_number = "1057",
                        technical_name = "Lighter refills",
                        net_weight = (DecimalExtensions.TrimZeroWithMinMax(item.Weight,3,0)),
                        class_division = "2.1",
                        outer_packaging_quantity = DecimalExtensions.TrimZeroWithMinMax(item.Qty,0,0),
                        outer_packaging_type = item.Description == "Satchel" ? "SAT" : "ITM"
                    });
                }
            }

            // Serialized only after every item line has been added to requestItem.
            var requestObjJson = requestObj.Serialize();

            // This changes the caller's settings object, and it is the same object
            // webserviceDto.ServerSettings refers to, so the rewritten Url and the Post method are
            // what the proxy uses.
            webServiceSettings.Url = webServiceSettings.Url.Replace("shipments", "prices/shipments");

            webServiceSettings.HttpMethod = WebserviceExportMethodTypes.Post;
            webserviceDto.Body = requestObjJson;

            var result = WebserviceProxy.SendWebservice(webserviceDto);
            if (result.Result.Success)
            {
                var resultObj = result.Result.ResultBody.Deserialize<StartrackGetPriceResponseDto>();
                // Only the first shipment in the reply is read. A zero total cost leaves
                // rateResult untouched and returns false.
                if (resultObj.shipments.Count > 0 && resultObj.shipments[0].shipment_summary.total_cost > 0)
                {
                    // A single row stands for the whole request. Its source and its SAT/ITM label
                    // come from the first input line, even when the request has several lines, and
                    // it carries the carrier's basePrice as a flat rate.
                    var itemResult = new RateServiceDetailRowDto(input.List[0],
                        RateServicePriceType.FlatRate,
                        input.List[0].Description == "Satchel" ? "SAT" : "ITM",
                        rateResult);

                    rateResult.ItemRowList.Add(itemResult);

                    itemResult.AddValue(1, resultObj.shipments[0].shipment_summary.basePrice,
                        RateServicePriceType.FlatRate);

                    // For agent pricing, the GST figure comes straight from the carrier's summary.
                    // Otherwise InsertServiceTax adds the tax.
                    if (input.RequestAgentPrice)
                    {
                        rateResult.TaxList.Add(new RateServiceTaxDto(rateResult)
                        {
                            FixedValue = resultObj.shipments[0].shipment_summary.total_gst,
                            Title = "GST"
                        });
                    }
                    else
                    {
                        InsertServiceTax(rateResult, rateCalcLogicHelper);
                    }


                    if (input.RequestCustomerPrice)
                    {
                        InsertServiceRateLevy(rateResult, rateCalcLogicHelper, input.IdClient);
                    }

                    // This runs after InsertServiceRateLevy, so it also sees levies that call just
                    // added. Each carrier surcharge below is added only when no levy with that
                    // title already exists.
                    var titleList = new List<string>();

                    foreach (var item in rateResult.RateLevyList)
                    {
                        if (!titleList.Contains(item.Title))
                        {
                            titleList.Add(item.Title);
                        }
                    }

                    // Both spellings, with one or two spaces, count as an existing fuel levy. The
                    // fuel surcharge is added even when it is zero, while the security and transit
                    // amounts are added only when positive.
                    if (!titleList.Contains("Fuel  Levy") && !titleList.Contains("Fuel Levy"))
                    {
                        rateResult.RateLevyList.Add(new RateServiceLevyRowDto(rateResult)
                        {
                            FixedValue = resultObj.shipments[0].shipment_summary.fuel_surcharge,
                            Title = "Fuel Levy",
                            IgnorebaseMargin = false
                        });
                    }

                    if (resultObj.shipments[0].shipment_summary.security_surcharge >0 && !titleList.Contains("Security Surcharge"))
                    {
                        rateResult.RateLevyList.Add(new RateServiceLevyRowDto(rateResult)
                        {
                            FixedValue = resultObj.shipments[0].shipment_summary.security_surcharge,
                            Title = "Security Surcharge",
                            IgnorebaseMargin = false
                        });
                    }

                    if (resultObj.shipments[0].shipment_summary.transit_cover > 0 && !titleList.Contains("Transit Cover"))
                    {
                        rateResult.RateLevyList.Add(new RateServiceLevyRowDto(rateResult)
                        {
                            FixedValue = resultObj.shipments[0].shipment_summary.transit_cover,
                            Title = "Transit Cover",
                            IgnorebaseMargin = false
                        });
                    }

                    // Each zone is set to the upper-cased suburb name rather than to a zone looked
                    // up elsewhere.
                    rateResult.RateCalcHelper.SenderZone = senderSuburb.Suburb.ToUpper();
                    rateResult.RateCalcHelper.ReceiverZone = receiverSuburb.Suburb.ToUpper();

                    // The flag is set before ValidateResult is called on the finished result.
                    rateResult.IgnoreRateIsCompleteValidate = true;
                    rateResult.ValidateResult();

                    return true;
                }

                return false;
            }
            else
            {
                // On failure, the reply body is read as an error list, and each message becomes
                // one entry in ErrorList.
                var resultObj = result.Result.ResultBody.Deserialize<StartrackGetPriceResponseErrorsDto>();
                if (resultObj != null && resultObj.errors != null)
                {
                    foreach (var twerror in resultObj.errors)
                    {
                        rateResult.ErrorList.Add(new RateServiceErrorDto(twerror.message));
                    }
                }
                else
                {
                    // Covers a body with no error list, so the result always carries at least one
                    // error on this path.
                    rateResult.ErrorList.Add(new RateServiceErrorDto("No price returned"));
                }
                // Returns true on this path as well, so callers must check ErrorList to tell a
                // reported failure from a price.
                return true;
            }
        }

        #endregion
    }
}
