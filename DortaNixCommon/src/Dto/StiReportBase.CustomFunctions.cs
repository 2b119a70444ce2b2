/*
 * Report helper functions that take loosely typed object arguments, check their runtime types and
 * return converted numbers or display strings. They convert lengths, pick the larger of two
 * numbers, resolve service-type and route-zone names, render enum values and currency amounts,
 * format numeric ranges and build GS1 barcode strings. The class's IdClient and
 * GetDatabaseGroupForced supply the client context and database group for the lookups. Several
 * methods swallow exceptions and fall back to the input value or an empty string, so a bad
 * argument usually shows up as a blank or unchanged field rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stimulsoft.Report;
using DortaNix.Common.Tools;
using DataAccess;
using BusinessObjects;

using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Attributes;
using System.Reflection;
using DortaNix.Common.Logging;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {

        #region Global Custom BR methods

        #region Length methods
        /// <summary>
        /// Returns 0 for a null value. Only decimal and int values are converted, with an int
        /// widened to decimal first. Any other type, or any exception from the lookups or the
        /// conversion, returns val unchanged.
        /// </summary>
        protected object ConvertLength(object val, object fromUom, string toUom)
        {
            if (val == null) return 0;

            try
            {
                string uom = string.Empty;
                // When fromUom is not a non-empty string, the client's DefaultLengthUom from the
                // client setup settings becomes the source unit, in string form.
                if (fromUom == null || (fromUom is string) == false || (string)fromUom == string.Empty) uom = DortaNix.Common.DataAssistance.ClientHelper.GetClientSetupSettings(IdClient, IdClient).DefaultLengthUom.ToString();
                else uom = fromUom.ToString();
                LengthUom toLengthUom = toUom.ToEnum<LengthUom>();

                if (val is decimal)
                {
                    return Tools.UomConvertor.ConvertLength((decimal)val, uom, toLengthUom);
                }else if (val is int)
                {
                    return Tools.UomConvertor.ConvertLength((decimal)(int)val, uom, toLengthUom);
                }

                
            }catch  { }

            // Reached for value types other than decimal or int, and after any swallowed
            // exception.
            return val;
        }
        #endregion


        #region Global methods
        /// <summary>
        /// Returns the other argument when one is null. A comparison happens only when both are
        /// decimal or both are int. Mixed types such as decimal 5 and int 7 return val (5), and
        /// ties also return val.
        /// </summary>
        protected object GetLargerNumber(object val, object val2)
        {
            if (val == null) return val2;
            if (val2 == null) return val;


            try
            {
                // Example: val 3.5m and val2 4m return 4m; val 4m and val2 4m return val.
                if (val is decimal && val2 is decimal)
                {
                    var dec1 = (decimal)val;
                    if ((decimal)val2 > dec1) return val2;
                    else return val;

                }else if (val is int && val2 is int)
                {
                    var int1 = (int)val;
                    if ((int)val2 > int1) return val2;
                    else return val;
                }

                return val;
            }
            catch (Exception)
            {

            }


            return val;
        }

        #endregion

        #region ConsignmentServiceType methods

        /// <summary>
        /// GetShortName
        /// </summary>
        public string ConsignmentServiceTypeShortname(object serviceType)
        {
            // serviceType is cast to string with no catch, so a non-string argument throws
            // InvalidCastException to the caller.
            return ConsignmentServiceTypeHelper.GetConsignmentServiceTypeShortname(IdClient, (string)serviceType);
        }


        /// <summary>
        /// A fieldRequired of "short" returns the short name. "aka" with a suffix returns one
        /// alias, and "aka" with no suffix or a single-value list returns the whole alias string.
        /// Anything else, a missing service type or an empty alias returns serviceType itself.
        /// </summary>
        public string ConsignmentServiceLevel(object serviceType, object fieldRequired)
        {
            var cstObj = ConsignmentServiceTypeHelper.GetConsignmentServiceType(IdClient, (string)serviceType);

            if (cstObj != null && fieldRequired != null && fieldRequired is string && ((string)fieldRequired).ToLower() == "short")
            {
                // An empty short name falls back to the raw service type so the report never shows
                // a blank for a known type.
                if(cstObj.ConsignmentServiceTypeShortName != string.Empty)
                    return cstObj.ConsignmentServiceTypeShortName;
                else
                    return (string)serviceType;
            }
            else if (cstObj != null && fieldRequired != null && fieldRequired is string && ((string)fieldRequired).ToLower().StartsWith("aka") && cstObj.ConsignmentServiceTypeAka != string.Empty)
            {

                var aka = cstObj.ConsignmentServiceTypeAka;
                if (aka.Contains(",") || aka.Contains("|"))
                {

                    // The suffix after "aka" is the zero-based token index: "aka2" becomes "2",
                    // then 2, and selects the third alias.
                    int sequence = ((string)fieldRequired).ToLower().Replace("aka", "").ToInt();
                    var selAka = aka.ConvertFromDatabaseAkaString().Tokenize();
                    // An index at or past the token count falls through and returns the whole
                    // alias string.
                    if (selAka.Count > sequence) return selAka[sequence].Trim();
                }

                return aka;
            }
            else
                return (string)serviceType;
        }


        #endregion


        #region Zone methods
        public string RouteZoneDetailFrom(object idConsignment, object agentIdClient, object fieldRequired)
        {
            return RouteZoneDetail(idConsignment, agentIdClient, fieldRequired, false);
        }
        public string RouteZoneDetail(object idConsignment, object agentIdClient, object fieldRequired)
        {
            return RouteZoneDetail(idConsignment, agentIdClient, fieldRequired, true);
        }

        /// <summary>
        /// Reads the consignment's client and headport zones and picks a routing master name. It
        /// looks up that master zone and reads the consignment's active zone row for it, resetting
        /// zone types once if no row exists. It then formats the chosen zone by fieldRequired.
        /// receiverName selects the destination side when true and the origin side when false.
        /// </summary>
        private string RouteZoneDetail(object idConsignment, object agentIdClient, object fieldRequired, bool receiverName)
        {
            try
            {

                var consignQry = new ConsignmentQuery();
                consignQry.ForceDataBaseGroup(GetDatabaseGroupForced());
                consignQry.Select(consignQry.IdClient, consignQry.HeadportToIdZone, consignQry.HeadportFromIdZone);
                consignQry.Where(consignQry.IdConsignment.Equal(idConsignment));
                
                var consignCol = new ConsignmentCollection();
                consignCol.Load(consignQry);
                if (consignCol.Count > 0)
                {
                    // This client id is used for the master zone lookup and for every zone name
                    // lookup below, even when an agent client is given.
                    var idClient = consignCol[0].IdClient.GetValueOrDefault(0);
                    long agentClientId = 0;
                    // The agent client is honoured only when it arrives boxed as a long; an int or
                    // any other type leaves it at 0.
                    if(agentIdClient != null && agentIdClient is long)
                        agentClientId = (long)agentIdClient;



                    long idZoneMaster = 0;

                    // The agent's routing master name is tried first; an empty result falls back
                    // to the consignment client's name.
                    var routingMasterName = ZoneHelper.GetLabelRouteZoneMasterName(agentClientId);
                    if(routingMasterName == string.Empty)
                        routingMasterName = ZoneHelper.GetLabelRouteZoneMasterName(idClient);

                    idZoneMaster = ZoneHelper.GetIdMasterZone(idClient, routingMasterName);

                    long idZone = 0;
                    if (idZoneMaster > 0)
                    {

                        var consignZoneValuesQry = new ConsignmentZoneValuesQuery();
                        consignZoneValuesQry.ForceDataBaseGroup(GetDatabaseGroupForced());
                        consignZoneValuesQry.Where(consignZoneValuesQry.IdConsignment.Equal(idConsignment),
                            consignZoneValuesQry.IdZoneMaster.Equal(idZoneMaster),
                            consignZoneValuesQry.ConsignmentZoneValueStatus.Equal(((int)ConsignmentZoneValueStatus.Active)));

                        var consignZoneValuesCol = new ConsignmentZoneValuesCollection();
                        consignZoneValuesCol.Load(consignZoneValuesQry);

                        // With no active row for this master, the consignment is loaded and passed
                        // to ResetAllZoneTypes. The same active-row query is then rebuilt and run
                        // again, so the result reflects whatever the reset left.
                        if (consignZoneValuesCol.Count <= 0)
                        {
                            var consignmentObj = new Consignment();
                            consignmentObj.ForceDataBaseGroup(GetDatabaseGroupForced());
                            // The (long) cast throws if idConsignment is not a boxed long; the
                            // exception is caught below and the method returns an empty string.
                            consignmentObj.LoadByPrimaryKey((long)idConsignment);
                            ConsignmentHelper.ResetAllZoneTypes(consignmentObj);

                            consignZoneValuesQry = new ConsignmentZoneValuesQuery();
                            consignZoneValuesQry.ForceDataBaseGroup(GetDatabaseGroupForced());
                            consignZoneValuesQry.Where(consignZoneValuesQry.IdConsignment.Equal(idConsignment),
                            consignZoneValuesQry.IdZoneMaster.Equal(idZoneMaster),
                            consignZoneValuesQry.ConsignmentZoneValueStatus.Equal(((int)ConsignmentZoneValueStatus.Active)));

                            consignZoneValuesCol = new ConsignmentZoneValuesCollection();
                            consignZoneValuesCol.Load(consignZoneValuesQry);
                        }


                        if (consignZoneValuesCol.Count > 0)
                        {
                            if (receiverName)
                                idZone = consignZoneValuesCol[0].ToIdZone.GetValueOrDefault(0);
                            else
                                idZone = consignZoneValuesCol[0].FromIdZone.GetValueOrDefault(0);
                        }
                    }

                    // Falls back to the consignment's headport zone when there is no master, no
                    // active row, or a zero zone id on the row.
                    if (idZone <= 0)
                    {
                        if (receiverName)
                            idZone = consignCol[0].HeadportToIdZone.GetValueOrDefault(0);
                        else
                            idZone = consignCol[0].HeadportFromIdZone.GetValueOrDefault(0);
                    }


                    if (idZone > 0)
                    {
                        // Formatting follows the same "short" and "akaN" rules as
                        // ConsignmentServiceLevel, with the zone's full name as the default.
                        if (fieldRequired != null && fieldRequired is string && ((string)fieldRequired).ToLower() == "short")
                        {
                            return ZoneHelper.GetZoneShortName(idZone, idClient);
                        }
                        else if (fieldRequired != null && fieldRequired is string && ((string)fieldRequired).ToLower().StartsWith("aka"))
                        {
                            var aka = ZoneHelper.GetZoneAKA(idZone, idClient).Trim();

                            if (aka.Contains(",") || aka.Contains("|"))
                            {

                                int sequence = ((string)fieldRequired).ToLower().Replace("aka", "").ToInt();
                                var selAka = aka.ConvertFromDatabaseAkaString().Tokenize();
                                if (selAka.Count > sequence) return selAka[sequence].Trim();
                            }

                            return aka;
                        }else
                            return ZoneHelper.GetZoneName(idZone, idClient);


                    }
                }
            }catch(Exception ex) {
                // Any failure in the queries or lookups is logged and the method returns an empty
                // string.
                ex.Log();
            }

            return string.Empty;
        }



        #endregion

        #region Type methods

        /// <summary>
        /// Format Enum types with their display name
        /// </summary>
        public string FormatType(object typeName, object val)
        {
            try
            {
                // The type name is resolved only within the DortaNix.Common.Enumerator namespace
                // in the currently loaded assembly. An unknown name makes GetValues throw, and the
                // method then returns an empty string.
                Type tmpType = Type.GetType("DortaNix.Common.Enumerator." + typeName);
                // Each enum value is matched by comparing its integer text with val.ToString().
                // The (int) unboxing only works for int-based enums, and any other base type
                // throws. A null val throws here too, and both cases end in an empty string.
                foreach (var day in System.Enum.GetValues(tmpType))
                {
                    if (((int)day).ToString() == val.ToString())
                    {
                        var customAttributes = tmpType.GetField(System.Enum.GetName(tmpType, day))
                            .GetCustomAttributes(typeof(KeyValueListEnumHelperAttribute), true)
                            .Cast<KeyValueListEnumHelperAttribute>();


                        // A KeyValueListEnumHelperAttribute display name wins; without one, the
                        // enum member name is returned.
                        var attribute = customAttributes.FirstOrDefault();
                        if (attribute != null)
                        {
                            return attribute.DisplayName;
                        }

                        return System.Enum.GetName(tmpType, day);

                        
                    }

                }
            }
            catch { }

            // Also returned when no enum value matches val.
            return string.Empty;
        }

        #endregion

        #region Currency Methods



        /// <summary>
        /// Passes false as marginCalc, so a nonzero margin is still applied, with the flag false.
        /// </summary>
        public string FormatCurrencyMargin(object val, object markupMargin)
        {
            return FormatCurrencyMargin(val, markupMargin, false);
        }
        public string FormatCurrencyMargin(object val, object markupMargin, object marginCalc)
        {
            try
            {
                // AUD is the currency when no client setup is found.
                CurrencyType currencyType = CurrencyType.AUD;

                var clientSetup = ClientHelper.GetClientSetupSettings(this.IdClient, this.IdClient);
                if (clientSetup != null)
                {
                    currencyType = clientSetup.CurrencyClientCharges;
                }


                if (val is decimal)
                {
                    var numVal = (decimal)val;
                    // A zero amount renders as an empty string rather than a formatted zero.
                    if (numVal == 0)
                        return string.Empty;

                    // The margin is applied only when markupMargin is a decimal, marginCalc is a
                    // bool and the margin is nonzero.
                    if(markupMargin != null && marginCalc != null && markupMargin is decimal && marginCalc is bool)
                    {
                        var marginCalcBool = (bool)marginCalc;
                        var marginVal = (decimal)markupMargin;

                        if(marginVal != 0)
                            numVal = RateHelper.GetRateWithMargin(numVal, marginVal, marginCalcBool);
                    }

                    return new CurrencyValueDto(currencyType, numVal, 4).ToString(false);
                }
                else
                {
                    // Non-decimal values are returned as plain text. A null val throws here, which
                    // is caught and gives an empty string.
                    return val.ToString();
                }
            }
            catch (Exception) { }

            return string.Empty;
        }




        #endregion

        #region Format

        /// <summary>
        /// Formats a band from its bounds. to is unboxed as the same type as from, with no catch,
        /// so mismatched types throw. Types other than int or decimal, and a from of zero or less
        /// with to at or above 100000, return an empty string.
        /// </summary>
        public string FormatRange(object from, object to)
        {
            if (from is int)
            {
                // Int example: from 0 and to 500 give "0 - 500", from 10 and to 500 give "10 -
                // 500", and from 10 and to 100000 give "& over".
                int max = 100000;
                int fromInt = (int)from;
                int toInt = (int)to;

                if (fromInt <= 0 && toInt < max)
                {
                    return string.Format("0 - {0}", toInt);
                }
                else if (fromInt > 0 && toInt < max)
                {
                    return string.Format("{0} - {1}", fromInt, toInt);
                }
                else if (fromInt > 0 && toInt >= max)
                {
                    return string.Format("& over", toInt);
                }


            }
            else if (from is decimal)
            {
                decimal fromDec = (decimal)from;
                decimal toDec = (decimal)to;
                // Decimal bands show the upper bound as to minus 1: from 0 and to 500 give "0 -
                // 499", and from 10 and to 500 give "10-499" without spaces. Numbers pass through
                // TrimZeroWithMinMax.
                decimal max = new decimal(100000);

                if (fromDec <= 0 && toDec < max)
                {
                    return string.Format("0 - {0}", (toDec - 1).TrimZeroWithMinMax());
                }
                else if (fromDec > 0 && toDec < max)
                {
                    return string.Format("{0}-{1}", fromDec.TrimZeroWithMinMax(), (toDec - 1).TrimZeroWithMinMax());
                }
                else if (fromDec > 0 && toDec >= max)
                {
                    return string.Format("& over", toDec.TrimZeroWithMinMax());
                }
            }

            return string.Empty;
        }

        #endregion

        #region Barcodes

        /// <summary>
        /// Builds an array of the item id followed by 35 fixed code strings in a set order and
        /// returns Gs1BarcodeV2's result for it unchanged.
        /// </summary>
        public string Gs1_2DBarcode(object idConsignmentItem)
        {

            var strList = new List<object>();
            strList.Add(idConsignmentItem);
            strList.Add("00");
            strList.Add("91");
            strList.Add("330");
            strList.Add("336");
            strList.Add("400");
            strList.Add("401");
            strList.Add("601");
            strList.Add("602");
            strList.Add("603");
            strList.Add("604");
            strList.Add("605");
            strList.Add("606");
            strList.Add("607");
            strList.Add("608");
            strList.Add("609");
            strList.Add("610");
            strList.Add("621");
            strList.Add("622");    
            strList.Add("623");
            strList.Add("624");
            strList.Add("625");
            strList.Add("626");
            strList.Add("627");
            strList.Add("628");
            strList.Add("629");
            strList.Add("630");
            strList.Add("640");
            strList.Add("641");
            strList.Add("642");
            strList.Add("643");                     
            strList.Add("3102");
            strList.Add("3113");
            strList.Add("3123");
            strList.Add("3133");
            strList.Add("644");
 
            

            

            return Gs1BarcodeV2(strList.ToArray());
            
        }

        /// <summary>
        /// Same leading id and six codes as Gs1_2DBarcode, followed by a generated run, four other
        /// four-digit codes and the final code. Parentheses are removed from the output.
        /// </summary>
        public string Gs1_2DBarcode2021(object idConsignmentItem)
        {

            var strList = new List<object>();
            strList.Add(idConsignmentItem);
            strList.Add("00");
            strList.Add("91");
            strList.Add("330");
            strList.Add("336");
            strList.Add("400");
            strList.Add("401");
            // Inclusive loop that adds 27 codes, 4300 through 4326, as strings.
            for (int i = 4300; i <= 4326; i++)
            {
                strList.Add(i.ToString());
            }                       
            strList.Add("3302");
            strList.Add("3313");
            strList.Add("3323");
            strList.Add("3333");
            strList.Add("644");

            // Every "(" and ")" in the result is removed, leaving the rest of the text as
            // Gs1BarcodeV2 returned it.
            return Gs1BarcodeV2(strList.ToArray()).Replace("(", "").Replace(")", "");

        }
        #endregion

        #endregion

    }
}
