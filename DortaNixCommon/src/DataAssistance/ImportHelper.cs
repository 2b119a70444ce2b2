/*
 * Turns data from scanned barcodes, partner webservices, tracking callbacks and uploaded import
 * files into consignments, orders, scan events, status changes, images, proofs of delivery and
 * service tickets. Most Process* methods follow the same order: a data-lookup pass fills ids and
 * defaults on the DTOs, a validation pass attaches errors, only error-free DTOs are written, and
 * the optional import file row gets success and failure counts. The on-demand and callback entry
 * points build one consignment DTO and push it through the same lookup, validate and
 * ImportConsignment sequence. GetFormatDto supplies the per-rule format settings that most of
 * these paths pass to their lookup classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.ImportFramework.ConsignmentExtraCharge;
using DortaNix.Common.ImportFramework.ConsignmentExtraCharge.Dto;
using DortaNix.Common.ImportFramework.ConsignmentImage;
using DortaNix.Common.ImportFramework.ConsignmentImage.Dto;
using DortaNix.Common.ImportFramework.ConsignmentPod;
using DortaNix.Common.ImportFramework.ConsignmentPod.Dto;
using DortaNix.Common.ImportFramework.ConsignmentStatus;
using DortaNix.Common.ImportFramework.ConsignmentStatus.Dto;
using DortaNix.Common.ImportFramework.Consignments;
using DortaNix.Common.ImportFramework.CustomerServiceTicket;
using DortaNix.Common.ImportFramework.CustomerServiceTicket.Dto;
using DortaNix.Common.ImportFramework.Barcode;
using DortaNix.Common.ImportFramework.Orders;
using DortaNix.Common.ImportFramework.Scans;
using DortaNix.Common.ImportFramework.Scans.Dto;
using DortaNix.Common.LogicTree;
using ManifestImportDto = DortaNix.Common.ImportFramework.Consignments.ManifestImportDto;
using DortaNix.Common.Comminucations;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.Dravario;
using DortaNix.Common.Dto.Mobile;
using DortaNix.Common.Dto.DortaNixToCustomerRequests;
using DortaNix.Common.Logging;
using System.Dynamic;
using System.Threading;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Every member is static and keeps no fields, so all state lives in the database rows and the
    /// DTOs passed in, and callers need no setup before using any method.
    /// </summary>
    public class ImportHelper
    {
        /// <summary>
        /// Tries to create a consignment from the content of a scanned 2D barcode, using the
        /// client's enabled consignment-import rules of the Barcode2DScan framework. Returns the
        /// first item barcode when the consignment already exists or is imported successfully.
        /// Returns an empty string when there are no rules, no rule matches, no consignment can be
        /// extracted, every import fails or any exception is thrown, so callers cannot tell these
        /// cases apart.
        /// </summary>
        public static string CheckImportOnDemand2DBarcode(long idClient, string barcodeValue)
        {
            // Any exception from the database, the template file or the parsers lands in the catch
            // at the end, is logged and becomes an empty result instead of reaching the caller.
            try
            {
                // Get all the ImportRules applicable
                BusinessObjects.ImportRuleQuery importRuleQuery = new BusinessObjects.ImportRuleQuery();
                // Only rules that are enabled, of consignment-import type and bound to the 2D scan
                // framework for this client are candidates.
                importRuleQuery.Where(
                    importRuleQuery.IdClient.Equal(idClient),
                    importRuleQuery.ImportRuleStatus.Equal(ImportRuleStatus.Enabled.ToString()),
                    importRuleQuery.ImportRuleType.Equal(ImportRuleType.ConsignmentImport.ToString()),
                    importRuleQuery.ImportFramework.Equal(DortaNix.Common.Enumerator.ImportFramework.Barcode2DScan.ToString())
                );

                // No OrderBy is set, so rules are tried in whatever order the database returns
                // them, and the first rule that imports or finds a consignment ends the search.
                BusinessObjects.ImportRuleCollection importRuleCol = new BusinessObjects.ImportRuleCollection();
                importRuleCol.Load(importRuleQuery);

                // No SUBSCAN2D check
                if (importRuleCol.Count <= 0)
                {
                    // With no candidate rules the barcode is not inspected at all, not even to
                    // strip its marker.
                    return string.Empty;
                }

                // The marker is stripped once, before the loop: "QRCODE|ABC123" loses seven
                // characters and becomes "ABC123", and that shorter value is what the logic tree,
                // the length field and both parsers see.
                if (barcodeValue.StartsWith("QRCODE|"))
                {
                    barcodeValue = barcodeValue.Substring(7);
                }

                foreach (BusinessObjects.ImportRule importRule in importRuleCol)
                {
                    // A rule without trigger logic is skipped instead of being handed to the logic
                    // tree.
                    if (importRule.ImportRuleLogic == string.Empty)
                    {
                        continue;
                    }

                    // Check barcode matches the trigger rules, e.g. is a maniest number, sscc > 
                    Dictionary<string, object> logicData = new Dictionary<string, object>();
                    // Both keys are lower-cased enum names. The length is taken from the stripped
                    // value, so a 26-character payload gives 26.
                    logicData.Add(LogicRuleFields.ImportConsignment.Barcode2DLength.ToString().ToLower(), barcodeValue.Length);
                    // The value is lower-cased only for rule matching; the XML and CSV parsers
                    // below still receive barcodeValue in its scanned case.
                    logicData.Add(LogicRuleFields.ImportConsignment.Barcode2DValue.ToString().ToLower(), barcodeValue.ToLower());

                    // A new LogicTree is built for each rule, and IsMatch decides whether that
                    // rule's trigger expression accepts this length and value.
                    LogicTree.LogicTree logicTree = new LogicTree.LogicTree();
                    if (logicTree.IsMatch(logicData, importRule.ImportRuleLogic))
                    {
                        // Stays null unless the XML or CSV branch extracts a consignment; a null
                        // leaves this rule without a result and the loop moves on to the next
                        // rule.
                        ConsignmentImportDto con = null;

                        // Active rule to convert this scan data into a consignment
                        if (importRule.ImportFileDataType == ImportDataType.XML.ToString())
                        {
                            // Load the XML import settings from the database
                            if (importRule.ImportTemplateIdXmlImportMappingRule > 0)
                            {
                                // The XML mapping rule id is stored on the import rule; if that
                                // row does not load, the XML branch does nothing for this rule.
                                BusinessObjects.XmlImportMappingRule xmlImportMappingRule = new BusinessObjects.XmlImportMappingRule();
                                if (xmlImportMappingRule.LoadByPrimaryKey((long)importRule.ImportTemplateIdXmlImportMappingRule))
                                {
                                    // Load the xml template
                                    UserSecurityDto user = UserSecurityDto.GetCurrentUser();
                                    // The template file location is resolved for the current user,
                                    // and a missing file on disk skips parsing without an error.
                                    FileLocationDto fld = new FileLocationDto(user, xmlImportMappingRule.IdFileLocation.GetValueOrDefault(0));

                                    if (File.Exists(fld.FullPath))
                                    {
                                        string ruleXmlTemplate = File.ReadAllText(fld.FullPath);

                                        // The adapter is given the rule and the template text and
                                        // then parses the scanned text as the whole document, so
                                        // the payload must itself be XML the template can map.
                                        ConsignmentImportXmlAdapter importAdapter = new ConsignmentImportXmlAdapter(importRule, new ConsignmentImportXmlRules(ruleXmlTemplate));
                                        importAdapter.Parse(new StringReader(barcodeValue));

                                        
                                        // The scanned barcode should be the only barcode in the file, so just get the consignment that was created
                                        List<ManifestImportDto> mcol = importAdapter.ManifestImported;
                                        Dictionary<long, List<ManifestImportDto>> processedManifest = new Dictionary<long, List<ManifestImportDto>>();
                                        // Each manifest that has consignments overwrites con, so
                                        // with several manifests the first consignment of the last
                                        // such manifest is used.
                                        foreach (ManifestImportDto dto in mcol)
                                        {
                                            if (dto.Consignments.Count > 0)
                                            {
                                                con = dto.Consignments[0];
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // This check is separate from the XML one, so a rule's data type chooses
                        // which of the two extraction paths runs.
                        if (importRule.ImportFileDataType == ImportDataType.CSV.ToString())
                        {
                            // Load the CSV import settings from the database
                            ImportFileCsvSettingsDto importLoadSettingsCsv = importRule.ImportCsvAdditionalSettings.Deserialize<ImportFileCsvSettingsDto>();

                            if (importLoadSettingsCsv == null)
                            {
                                importLoadSettingsCsv = new ImportFileCsvSettingsDto();
                            }

                            string importRuleTemplate = importRule.ImportTemplateCsv;
                            string importData = barcodeValue;
                            // A quoted brace pair on both sides is taken as a sign that the
                            // payload is JSON, not CSV.
                            if (importData.Contains("{\"") && importData.Contains("\"}"))
                            {
                                //Probably a JSon file tring to be imported. Try to convert it to CSV
                                try
                                {
                                    // The converter always gets a JSON array: {"a":"1"} becomes
                                    // [{"a":"1"}]. If conversion throws, the error is logged and
                                    // the bracketed text is parsed as CSV anyway.
                                    if (!importData.StartsWith("["))
                                    {
                                        importData = "[" + importData + "]";
                                    }

                                    importData = importData.JsonToCSV();
                                }
                                catch (Exception exc) { exc.Log(); }
                            }

                            // The CSV adapter uses the rule's CSV template together with the
                            // loaded settings.
                            ConsignmentImportCsvAdapter importAdapter = new ConsignmentImportCsvAdapter(importRule, new ConsignmentImportCsvRules(importRuleTemplate, importLoadSettingsCsv));
                            importAdapter.Parse(new StringReader(importData));

                            // The scanned barcode should be the only barcode in the file, so just get the consignment that was created
                            foreach (ManifestImportDto dto in importAdapter.ManifestImported)
                            {
                                if (dto.Consignments.Count > 0)
                                {
                                    con = dto.Consignments[0];
                                }
                            }
                        }

                        
                        // From here on the flow is the same whichever parser produced the
                        // consignment.
                        if (con != null)
                        {
                            string deliveryTrackingNumber = string.Empty;
                            
                            // The tracking number is the first item barcode of the first row. A
                            // consignment without rows or items skips the existing-consignment
                            // check and imports with an empty tracking number, and that empty
                            // string is what a successful import then returns.
                            if (con.Rows.Count > 0 && con.Rows[0].Items.Count > 0)
                            {
                                deliveryTrackingNumber = con.Rows[0].Items[0].Barcode;

                                // Resolves the tracking number against existing data for this
                                // client; both a consignment id and an item id must be positive
                                // for the consignment to count as already present.
                                LogicTree.BarcodeParseLogic.BarcodeLogicResult barcodeResult = new ScanEventHelper().MapScanToExistingIdConsignment(idClient, deliveryTrackingNumber);
                                if (barcodeResult != null && barcodeResult.IdConsignment > 0 && barcodeResult.IdConsignmentItem > 0)
                                {
                                    //We already have this consignment. It has probably already been entered in off-line mode. The Android should just do a normaly barcode scan with this tracking number and it will be OK.
                                    return deliveryTrackingNumber;
                                }
                            }

                            // All good so far. Lets import the data
                            DataLookupConsignmentImport dataLookupConsignment = new DataLookupConsignmentImport();

                            // GetFormatDto reads the rule's format settings and fills in the
                            // client's time zone when none is set.
                            ImportRuleFormatRulesDto formatDto = new ImportRuleFormatRulesDto();
                            if (importRule != null)
                            {
                                formatDto = GetFormatDto(importRule);
                            }
                            
                            // Order matters: the lookup pass fills ids and defaults on the DTO
                            // that validation then checks, and ImportConsignment acts on the
                            // result of both.
                            dataLookupConsignment.DataChecksConsignmentManfiest(idClient, con, importRule.IdImportRule, formatDto);

                            ValidateConsignmentImport dataValidateConsignment = new ValidateConsignmentImport();
                            dataValidateConsignment.ValidateConsignmentManfiest(idClient, con);

                            ConsignmentHelper ch = new ConsignmentHelper();
                            // Marks the origin so the created consignment is recorded as an
                            // on-demand 2D import.
                            con.ConsignmentCreatedType = ConsignmentCreatedType.OnDemand2DImport;
                            // Only a "success" result returns the tracking number; any other
                            // result falls through to the next matching rule.
                            if (
                                ch.ImportConsignment(idClient, importRule.IdImportRule, con).ResultDto.Result.IsEqual(true, "success")
                            )
                            {
                                return deliveryTrackingNumber;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                exc.Log();
            }

            // Reached when no rule produced an existing or newly imported consignment, or after a
            // logged exception.
            return string.Empty;
        }

        /// <summary>
        /// Asks each enabled WebserviceOnDemand consignment-import rule of the client to fetch
        /// shipment data for a scanned barcode, then imports the consignment built from the
        /// response. Returns true only when ImportConsignment reports success. Returns false when
        /// there are no rules, no call succeeds, no consignment can be built, the import fails or
        /// an exception is thrown.
        /// </summary>
        public static bool CheckImportOnDemandWebservices(long idClient, string barcodeValue)
        {
            try
            {
                // Get all the ImportRules applicable
                BusinessObjects.ImportRuleQuery importRuleQuery = new BusinessObjects.ImportRuleQuery();
                importRuleQuery.Where(
                    importRuleQuery.IdClient.Equal(idClient),
                    importRuleQuery.ImportRuleStatus.Equal(ImportRuleStatus.Enabled.ToString()),
                    importRuleQuery.ImportRuleType.Equal(ImportRuleType.ConsignmentImport.ToString()),
                    importRuleQuery.ImportFramework.Equal(DortaNix.Common.Enumerator.ImportFramework.WebserviceOnDemand.ToString())
                );
                BusinessObjects.ImportRuleCollection importRuleCol = new BusinessObjects.ImportRuleCollection();
                importRuleCol.Load(importRuleQuery);

                // With no rules, no lock is taken and no webservice is called.
                if (importRuleCol.Count <= 0)
                {
                    return false;
                }
                
                // The inner finally releases the global lock on every path, including the early
                // return inside the loop and any exception; the outer catch then logs the
                // exception and the method returns false.
                try
                {
                    // The named global lock is taken before the first rule is tried and held until
                    // the finally block, across every rule's webservice call.
                    GeneralHelper.ObtainGlobalLock(GlobalLocks.CheckImportOnDemandWebservices);

                    foreach (BusinessObjects.ImportRule importRule in importRuleCol)
                    {
                        // A rule whose stored settings do not deserialize to server settings is
                        // skipped without making a call.
                        WebserviceServerSettingsDto webserviceServer = importRule.ImportWebserviceSettingsDto.Deserialize<WebserviceServerSettingsDto>();

                        if (webserviceServer != null)
                        {
                            // The stored success value is also the request body template; it is
                            // rendered below and then cleared on the settings object before
                            // sending.
                            string content = webserviceServer.BodySuccessValue;

                            IDictionary<string, object> odicObj = new ExpandoObject();
                            string dravarioPrefix = string.Empty;
                            // The barcode is rewritten only when the rule's URL contains this
                            // host; other servers receive the scan unchanged.
                            if (webserviceServer.Url != null && webserviceServer.Url.ToLower().Contains("dravario.com"))
                            {
                                /*https://api-test.dravario.com/parcel/de/shipping/v2/orders 
                                10 digits: Bar code customer on parcel	020 980 2740 2828 7  
                                1J format: Tracking number for upgraded service Footprints	150 980 2740 2828 7  
                                2J format: Tracking number for non-upgraded service Footprints	250 980 2740 2828 7  
                                3J format: Tracking number for letter	350 980 2740 2828 7  
                                4J format: Tracking number for small package	450 980 2740 2828 7  
                                5J format: Tracking number for heavy pallet shipments	550 980 2740 2828 7  
                                6J format: Tracking number for non-document shipments	650 980 2740 2828 7  
                                JJD format: 021 200 1500 0000 0000 574  	(NEW) Bar code customer on parcel	
                                15J format:	156 200 1500 0000 0000 574 	(NEW) Tracking number
                                25J format:	256 200 1500 0000 0000 574 	(NEW) Tracking number	
                                932 format:	932 200 1500 0000 0000 581 	(NEW) Tracking number
                                010 000 123 626	0001002222009001(only Americas-only tracking code from the service program)
                                00370432188123394715	-shipments via DHLparcel packing service

                                One highlighted fragment of a barcode as below reveals Barcode's symbology and the number of barcodes on the label:  

                                Highlighted fragment	Barcode	Number of barcodes
                                "315JJD014001886413" (in any location lower on label)	EAN128	2
                                "91072" at the beginning 	Matrix 2 of 5 	1
                                "1J123456" at the beginning 	Code 128 	1
                                "JJD012345" at the beginning 	EAN128 	1
                                Any other content	No barcodes	none*/

                                barcodeValue = barcodeValue.ToUpper();
                                // DRAVARIO codes are upper-cased and then their prefix is stripped
                                // before the lookup. "JJD..." keeps "JD..." and remembers "J";
                                // "1JJD..." through "6JJD..." drop two characters, so "1JJD12"
                                // becomes "JD12" with prefix "1J".
                                if (barcodeValue.StartsWith("JJD"))
                                {
                                    // barcodeValue is reassigned in place, so every rule after a
                                    // rewriting rule sees the upper-cased, stripped value and not
                                    // the original scan.
                                    barcodeValue = barcodeValue.Substring(1);
                                    dravarioPrefix = "J";
                                }
                                else if (barcodeValue.StartsWith("1JJD"))
                                {
                                    barcodeValue = barcodeValue.Substring(2);
                                    dravarioPrefix = "1J";
                                }
                                else if (barcodeValue.StartsWith("2JJD"))
                                {
                                    barcodeValue = barcodeValue.Substring(2);
                                    dravarioPrefix = "2J";
                                }
                                else if (barcodeValue.StartsWith("3JJD"))
                                {
                                    barcodeValue = barcodeValue.Substring(2);
                                    dravarioPrefix = "3J";
                                }
                                else if (barcodeValue.StartsWith("4JJD"))
                                {
                                    barcodeValue = barcodeValue.Substring(2);
                                    dravarioPrefix = "4J";
                                }
                                else if (barcodeValue.StartsWith("5JJD"))
                                {
                                    barcodeValue = barcodeValue.Substring(2);
                                    dravarioPrefix = "5J";
                                }
                                else if (barcodeValue.StartsWith("6JJD"))
                                {
                                    barcodeValue = barcodeValue.Substring(2);
                                    dravarioPrefix = "6J";
                                }
                                else if (barcodeValue.StartsWith("00"))
                                {
                                    // Two leading zeros are dropped but no prefix is remembered,
                                    // so "0012345" is looked up as "12345" and the returned
                                    // barcodes are not rewritten later.
                                    barcodeValue = barcodeValue.Substring(2);
                                }
                            }

                            // Barcode
                            odicObj.Add(ImportFields.OnDemandWebServiceFields.BarcodeValue.ToString(), barcodeValue);

                            // Passed to RazorParse as the unique code for this rule's template;
                            // for rule 57 it is "ImportRule:57".
                            string uniqueCode = "ImportRule:" + importRule.IdImportRule.ToString();
                            content = content.RazorParse(uniqueCode, odicObj);
                            
                            webserviceServer.BodySuccessValue = string.Empty; //We need to blank this out so the webserver call gets all the data )including the body result
                            // Reading .Result blocks until the asynchronous call finishes, so the
                            // method stays synchronous and the global lock stays held while it
                            // waits.
                            Task<WebserviceResultDto> result = WebserviceProxy.SendWebservice(new WebserviceDto() { ServerSettings = webserviceServer, Body = content });
                            if (result.Result.Success)
                            {
                                // Convert the Json results back into a order or consignment dto               
                                ConsignmentImportDto con = null;
                                // Responses from this host are mapped by
                                // DravarioConvertResponseToConImport; any other server must answer
                                // with an ApiResponseDto wrapper.
                                if (webserviceServer.Url.ToLower().Contains(".dravario.com"))
                                {
                                    con = DravarioConvertResponseToConImport(result.Result.ResultBody.Deserialize<DravarioBpiShipmentResponseDto>());
                                    // Only a prefix stripped earlier is put back; codes stripped
                                    // of "00" or sent without a prefix keep the barcodes as
                                    // returned.
                                    if (dravarioPrefix != string.Empty)
                                    {
                                        // Restores the scanned form: with prefix "1J", an item
                                        // barcode "JD12" becomes "1JJD12" and "JD12" is kept as
                                        // AlternateBarcode, so both forms refer to the item.
                                        foreach (ConsignmentRowImportDto curRow in con.Rows)
                                        { 
                                            foreach (ConsignmentItemImportDto curItem in curRow.Items)
                                            {
                                                curItem.AlternateBarcode = curItem.Barcode;
                                                curItem.Barcode = dravarioPrefix + curItem.Barcode;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    ApiResponseDto apiMsg = result.Result.ResultBody.Deserialize<ApiResponseDto>();
                                    // Only a 200 status in the wrapper carries a consignment; its
                                    // Data is turned into text with ToString and deserialized as a
                                    // ConsignmentImportDto.
                                    if (apiMsg.StatusCode == 200)
                                    {
                                        con = apiMsg.Data.ToString().Deserialize<ConsignmentImportDto>();
                                    }
                                }

                                // A null consignment leaves this rule without a result, and the
                                // loop tries the next rule with the same lock still held.
                                if (con != null)
                                {
                                    
                                    DataLookupConsignmentImport dataLookupConsignment = new DataLookupConsignmentImport();
                                    // No format settings are passed here, unlike the 2D barcode
                                    // path.
                                    dataLookupConsignment.DataChecksConsignmentManfiest(idClient, con, importRule.IdImportRule, null);

                                    ValidateConsignmentImport dataValidateConsignment = new ValidateConsignmentImport();
                                    dataValidateConsignment.ValidateConsignmentManfiest(idClient, con);

                                    // Weight override check
                                    if (con != null && con.ConsignmentTotalWeightOverride > 0)
                                    {
                                        int iCounter = 0;
                                        foreach (ConsignmentRowImportDto curRow in con.Rows)
                                        {
                                            if (iCounter == 0)
                                            {
                                                curRow.Weight = con.ConsignmentTotalWeightOverride;
                                            }
                                            else
                                            {
                                                curRow.Weight = 0;
                                            }
                                            ++iCounter;
                                        }
                                    }

                                    ConsignmentHelper ch = new ConsignmentHelper();
                                    con.ConsignmentCreatedType = ConsignmentCreatedType.OnDemandWebService;
                                    // Returns as soon as a built consignment reaches
                                    // ImportConsignment, whether it succeeds or not, so later
                                    // rules are not tried after that.
                                    return ch.ImportConsignment(idClient, importRule.IdImportRule, con).ResultDto.Result.IsEqual(true, "success");
                                }
                            }
                        }
                    }
                }
                finally
                {
                    GeneralHelper.ReleaseLock(GlobalLocks.CheckImportOnDemandWebservices);
                }
            }
            catch (Exception exc)
            {
                exc.Log();
            }
            // Reached when no rule yields a consignment or after a logged exception.
            return false;
        }

        /// <summary>
        /// Receives a tracking event for a consignment, checks the access key, finds the
        /// consignment by article barcode or consignment number, and then applies a status change,
        /// a scan event, a system comment and a signature POD as the event requires. Only a bad key
        /// (401) or a missing consignment number (400) sets Code; every other outcome, including an
        /// unknown consignment, returns the response object as it was created.
        /// </summary>
        public static AusPostTrackingResponseDto ImportAusPostTracking(AusPostTrackingRequestDto dto, string accessKey)
        {
            AusPostTrackingResponseDto resultDto = new();

            // The key must equal a fixed literal exactly (ordinal string comparison); any other
            // value is rejected before the database is touched.
            if (accessKey != "<AUSPOST_ACCESS_KEY>")
            {
                LoggingManager.LogTrace("AusPostTrackingc: AUSPOST_ACCESS_KEY invalid");
                resultDto.Code = "401";
                return resultDto;
            }

            // The consignment number is required even when an article barcode is given, because it
            // is the fallback lookup and is also used in the POD file name.
            if (dto.Consignment == null || dto.Consignment == String.Empty)
            {
                LoggingManager.LogTrace("AusPostTrackingD: Connote number missing");
                resultDto.Code = "400";
                return resultDto;
            }

            long idConsignment = 0;
            // Article lookup comes first: the active consignment item with the highest id whose
            // scan code equals the article gives the consignment.
            if (dto.Article != null && dto.Article.Trim() != string.Empty)
            {
                BusinessObjects.ConsignmentItemQuery q = new();
                q.Where(q.ConsignmentScanCode.Equal(dto.Article), q.ConsignmentItemStatus.Equal(DortaNix.Common.Enumerator.ConsignmentItemStatus.Active.ToInt()));
                q.Select(q.IdConsignment);
                q.OrderBy(q.IdConsignmentItem.Descending);
                BusinessObjects.ConsignmentItemCollection c = new();
                c.Load(q);
                if (c.Count > 0)
                {
                    idConsignment = c[0].IdConsignment.GetValueOrDefault(0);
                }
            }

            // Fallback by consignment number, ignoring cancelled consignments and taking the
            // highest id when the number has been used more than once.
            if (idConsignment <= 0 && dto.Consignment != null && dto.Consignment != string.Empty)
            {
                BusinessObjects.ConsignmentQuery q = new();
                q.Where(q.ConsignmentNumber.Equal(dto.Consignment), q.ConsignmentStatus.NotEqual(DortaNix.Common.Enumerator.ConsignmentStatus.Cancelled.ToString()));
                q.Select(q.IdConsignment);
                q.OrderBy(q.IdConsignment.Descending);
                BusinessObjects.ConsignmentCollection c = new();
                c.Load(q);
                // An unknown number returns without recording anything.
                if (c.Count <= 0)
                {
                    return resultDto;
                }

                idConsignment = c[0].IdConsignment;
            }

            if (idConsignment <= 0)
            {
                return resultDto;
            }
            // The client is read from the consignment itself, so time parsing, status, scan,
            // comment and POD all run for the owning client.
            long idClient = 0;
            {
                BusinessObjects.ConsignmentQuery q = new();
                q.Where(q.IdConsignment.Equal(idConsignment));
                q.Select(q.IdClient);
                BusinessObjects.ConsignmentCollection c = new();
                c.Load(q);
                if (c.Count > 0)
                {
                    idClient = c[0].IdClient.GetValueOrDefault(0);
                }
            }

            // A consignment with no owning client is ignored in the same silent way as an unknown
            // one.
            if (idClient <= 0 || idConsignment <= 0)
            {
                return resultDto;
            }

            // Nulls become empty strings, so the switch below and the formatted detail string
            // never see null.
            if (dto.EventType == null)
            {
                dto.EventType = string.Empty;
            }
            if (dto.EventSubType == null)
            {
                dto.EventSubType = string.Empty;
            }
            if (dto.EventStatus == null)
            {
                dto.EventStatus = string.Empty;
            }
            if (dto.Depot == null)
            {
                dto.Depot = string.Empty;
            }

            // The event time text is parsed with the owning client's default time culture, and the
            // result is used for the status, the scan, the comment and the POD.
            DateTime eventDateTime = HelperMethods.ConvertDateTimeString(dto.EventDateTime, new ClientHelper().GetClientDefaultTimeCultureDto(idClient));

            // These two values mean "nothing to do": ScanTypes.Reserved25 means no scan is created
            // and ConsignmentStatus.Created means no status is set. Each case below overrides only
            // what it needs.
            DortaNix.Common.Enumerator.ScanTypes scanTypeOverride = DortaNix.Common.Enumerator.ScanTypes.Reserved25;
            DortaNix.Common.Enumerator.ConsignmentStatus consignmentStatusOverride = DortaNix.Common.Enumerator.ConsignmentStatus.Created;
            string extraConsignmentDetails = string.Empty;
            // Examples: "DELV" or "ATL" set Delivered and an AtLocation scan; "ADA" sets
            // MobileCardLeft with no scan; "TRSF" sets InTransit with no scan. An unknown type
            // changes nothing but is still written to the comment.
            switch (dto.EventType)
            {
                case "ADA":
                    consignmentStatusOverride = DortaNix.Common.Enumerator.ConsignmentStatus.MobileCardLeft;
                    break;

                case "DELV":
                case "ATL":
                    consignmentStatusOverride = DortaNix.Common.Enumerator.ConsignmentStatus.Delivered;
                    scanTypeOverride = DortaNix.Common.Enumerator.ScanTypes.AtLocation;
                    break;

                case "HATB":
                    // The sub-type picks the status of this event type; an unlisted sub-type keeps
                    // the Created value, so no status is set.
                    switch (dto.EventSubType)
                    {
                        case "Carded":
                        case "CardedToDepot":
                            consignmentStatusOverride = DortaNix.Common.Enumerator.ConsignmentStatus.MobileCardLeft;
                            break;

                        case "CheckAddress":
                            consignmentStatusOverride = DortaNix.Common.Enumerator.ConsignmentStatus.MobileCheckAddress;
                            break;

                        case "Closed":
                            consignmentStatusOverride = DortaNix.Common.Enumerator.ConsignmentStatus.MobileLocationClosed;
                            break;

                        case "FrontCounter":
                            consignmentStatusOverride = DortaNix.Common.Enumerator.ConsignmentStatus.Delivered;
                            break;

                        case "Held":
                        case "HeldForCollection":
                            consignmentStatusOverride = DortaNix.Common.Enumerator.ConsignmentStatus.Holding;
                            break;

                        case "ReturnToSender":
                        case "RefusedDelivery":
                            consignmentStatusOverride = DortaNix.Common.Enumerator.ConsignmentStatus.MobileRejected;
                            break;
                    }
                    break;

                case "OUTG":
                    consignmentStatusOverride = DortaNix.Common.Enumerator.ConsignmentStatus.OnDelivery;
                    scanTypeOverride = DortaNix.Common.Enumerator.ScanTypes.OnDelivery;
                    break;

                case "PKUP":
                    consignmentStatusOverride = DortaNix.Common.Enumerator.ConsignmentStatus.InTransit;
                    scanTypeOverride = DortaNix.Common.Enumerator.ScanTypes.PickedUP;
                    break;

                case "TRSF":
                    consignmentStatusOverride = DortaNix.Common.Enumerator.ConsignmentStatus.InTransit;
                    break;
            }

            // For a delivered event this gives, for example,
            // "EventType=DELV,EventSubType=,EventStatus=Done,Depot=North", which is stored as a
            // system comment below.
            extraConsignmentDetails = string.Format("EventType={0},EventSubType={1},EventStatus={2},Depot={3}", dto.EventType, dto.EventSubType, dto.EventStatus, dto.Depot);
            
            if (consignmentStatusOverride != DortaNix.Common.Enumerator.ConsignmentStatus.Created)
            {
                // The status is stamped with the event time, not with the time the callback
                // arrived.
                new ConsignmentHelper().SetStatus(idConsignment, idClient, consignmentStatusOverride, eventDateTime);
            }
            // A scan needs both a scan type and an article barcode. It goes through
            // ProcessScansImport with no rule or file, so it passes the same lookup and validation
            // as scans from files.
            if (scanTypeOverride != DortaNix.Common.Enumerator.ScanTypes.Reserved25 && dto.Article != null && dto.Article != string.Empty)
            {
                // Create a scan event for this
                List<ScansImportDto> scanDtoList = new List<ScansImportDto>();

                ScansImportDto scanDto = new ScansImportDto();
                scanDto.BarcodeValue = dto.Article;
                scanDto.ScanTimeDateTime = eventDateTime;
                
                scanDto.IdConsignmentIfKnown = idConsignment;
                // An empty depot is recorded as "Unknown" rather than left blank.
                scanDto.ScanLocation = dto.Depot == string.Empty ? "Unknown" : dto.Depot;
                scanDto.ScanType = scanTypeOverride.ToDisplayName();

                scanDtoList.Add(scanDto);

                // Process scans
                ProcessScansImport(scanDtoList, idClient, 0, null, null);
            }

            // The formatted string always contains its field labels, so this comment is added for
            // every event that gets this far.
            if (extraConsignmentDetails != string.Empty)
            {
                ConsignmentCommentHelper.AddComment(idConsignment, idClient, DortaNix.Common.Enumerator.ConsignmentCommentType.System, extraConsignmentDetails, Consts.SystemIdUser, eventDateTime);
            }

            // Only events mapped to Delivered that carry a signature image create a POD.
            if (consignmentStatusOverride == DortaNix.Common.Enumerator.ConsignmentStatus.Delivered && dto.SignatureImage != null && dto.SignatureImage != string.Empty)
            {
                // Check we have not already recieved this POD image, and saved then using a file remove change tracker
                BusinessObjects.ConsignmentPodQuery pq = new();
                // Duplicate guard: any POD within 15 minutes either side of the event blocks
                // another one. For an event at 10:00, a POD dated after 09:45 and before 10:15
                // stops the import.
                pq.Where(
                    pq.IdConsignment.Equal(idConsignment),
                    pq.ConsignmentPodDate.GreaterThan(eventDateTime.AddMinutes(-15)),
                    pq.ConsignmentPodDate.LessThan(eventDateTime.AddMinutes(15))
                );

                if (pq.GetRecordCount() <= 0)
                {
                    // The base64 signature is written to a PNG file named after the consignment
                    // number plus a fixed suffix.
                    FileLocationDto fileLocationDto = HelperMethods.ConvertBase64ToFile(dto.SignatureImage, dto.Consignment + "_AusPost_Pod.png");

                    ConsignmentPodImportDto cpo = new();

                    // The POD is credited to the consignment's current agent when one is assigned
                    // with a positive client id.
                    ConsignmentAssignmentDriverAgentDto da = ConsignmentHelper.GetCurrentConsignmentAgentDriverAssignment(idConsignment, idClient);
                    if (da != null && da.AgentIdClient > 0)
                    {
                        cpo.AgentIdClient = da.AgentIdClient;
                    }
                    // A blank signer name is stored as "Unknown".
                    cpo.ReceivedBy = (dto.SignatureName == null || dto.SignatureName == string.Empty) ? "Unknown" : dto.SignatureName;
                    cpo.ReceivedTimeDateTime = eventDateTime;
                    cpo.IdConsignment = idConsignment;
                    cpo.PickupRelated = false;
                    cpo.ImageSignatureFile = fileLocationDto;
                    cpo.PodType = PodTypes.Complete.ToDisplayName();

                    // Handing the POD to ProcessPodImport reuses its image insertion, duplicate
                    // checks and status update.
                    ProcessPodImport(new List<ConsignmentPodImportDto>() { cpo }, idClient, 0, null, null);
                }
            }
            

            return resultDto;
        }


        /// <summary>
        /// Handles a DRAVARIO Express booking callback by creating a pickup consignment. Code 401 means
        /// a bad key, 400 means a missing agent or no matching rule, and 500 means the import
        /// failed.
        /// </summary>
        public static DravarioBookingResponseDto ImportDravarioExpressBooking(DravarioBookingRequestDto dto, string accessKey)
        {
            // The response starts empty; the error paths set only Code, and success fills only the
            // two booking references.
            DravarioBookingResponseDto returnDto = new DravarioBookingResponseDto();
            if (accessKey != "<DRAVARIO_EXPRESS_ACCESS_KEY>")
            {
                returnDto.Code = "401";
                return returnDto;
            }

            // The facility supplies the receiver side of the consignment; it is read before the
            // agent check and used without a null check further down.
            DravarioBookingRequestFacilityDto facilityDto = dto.DRAVARIOFacility;
            if (dto.AgentID == null || dto.AgentID == string.Empty)
            {
                returnDto.Code = "400";
                return returnDto;
            }
            
            long idClient = 0;
            long idImportRule = 0;
            {
                BusinessObjects.ImportRuleQuery q = new();
                // The rule is found by its name alone, a fixed prefix plus the upper-cased agent
                // id, so "ab1" and "AB1" find the same rule; when several rules share the name,
                // the highest rule id wins.
                q.Where(q.ImportRuleName.Equal("DHLEXPRESS_" + dto.AgentID.ToUpper()));
                q.OrderBy(q.IdImportRule.Descending);
                BusinessObjects.ImportRuleCollection c = new();
                c.Load(q);
                if (c.Count > 0)
                {
                    idClient = c[0].IdClient.GetValueOrDefault(0);
                    idImportRule = c[0].IdImportRule;
                }
            }

            // Both the owning client and the rule come from that one row; if either is missing the
            // request is rejected with 400.
            if (idClient <= 0 || idImportRule <= 0)
            {
                returnDto.Code = "400";
                return returnDto;
            }

            
            // Rest of the details for user
            ConsignmentImportDto con = new();

            // The facility becomes the receiver and the pickup address becomes the sender; an
            // empty company name falls back to the contact name.
            con.ReceiverName= facilityDto.CompanyName;
            con.ConsignmentReceiverContact = facilityDto.ContactName;
            if (con.ReceiverName == string.Empty)
            {
                con.ReceiverName = con.ConsignmentReceiverContact;
            }
            con.ReceiverAddress = facilityDto.AddressLine1;
            con.ReceiverAddress2 = facilityDto.AddressLine2;
            if (facilityDto.AddressLine3 != null && facilityDto.AddressLine3 != string.Empty)
            {
                con.ReceiverAddress2 = con.ReceiverAddress2 + (con.ReceiverAddress2 == string.Empty ? "" : " ") + facilityDto.AddressLine3;
            }
            con.ReceiverSuburb = facilityDto.City;
            con.ReceiverPostcode = facilityDto.PostCode;
            con.ReceiverState = facilityDto.State;
            con.ConsignmentReceiverPhone = facilityDto.ContactPhone;
            con.ReceiverEmail = facilityDto.ContactEmail;


            con.SenderName = dto.PickupFrom.CompanyName;
            con.ConsignmentSenderContact = dto.PickupFrom.ContactName;
            if (con.SenderName == string.Empty)
            {
                con.SenderName = con.ConsignmentSenderContact;
            }
            con.SenderAddress = dto.PickupFrom.AddressLine1;
            con.SenderAddress2 = dto.PickupFrom.AddressLine2;
            if (dto.PickupFrom.AddressLine3 != null && dto.PickupFrom.AddressLine3 != string.Empty)
            {
                con.SenderAddress2 = con.SenderAddress2 + (con.SenderAddress2 == string.Empty ? "" : " ") + dto.PickupFrom.AddressLine3;
            }
            con.SenderSuburb = dto.PickupFrom.City;
            con.SenderPostcode = dto.PickupFrom.PostCode;
            con.SenderState = dto.PickupFrom.State;
            con.ConsignmentSenderPhone = dto.PickupFrom.ContactPhone;
            con.SenderEmail = dto.PickupFrom.ContactEmail;
            // Marks the consignment as a pickup request through the string flag the import DTO
            // uses.
            con.PickupRequest = "True";

            con.ConsignmentPickupSpecialInstructions = dto.Remark;           
            // The booking reference becomes the consignment number handed to the import.
            con.Number = dto.DRAVARIOBookingRef;            

            ConsignmentRowImportDto row = new ConsignmentRowImportDto();
            row.Description = "Item";
            // One row holds the whole booking, and its piece count is used for both Qty and
            // CubicQty.
            row.Qty = dto.NumberOfPieces.ToInt(1); //Qty is boxes
            row.CubicQty = row.Qty;
            // The three dimensions are divided by 100, so a Height of "50" becomes 0.5; weight is
            // taken as given.
            row.Height = dto.Height.ToDecimal(1) / 100;
            row.Length = dto.Length.ToDecimal(1) / 100;
            row.Width = dto.Width.ToDecimal(1) / 100;
            row.Weight = dto.Weight.ToDecimal(1); //Weight is kilograms
            con.Rows.Add(row);

            // Lookup data
            DataLookupConsignmentImport dataLookupConsignment = new DataLookupConsignmentImport();
            // The same lookup, validate and import order as the other on-demand paths, with no
            // format settings.
            dataLookupConsignment.DataChecksConsignmentManfiest(idClient, con, idImportRule, null);

            ValidateConsignmentImport dataValidateConsignment = new ValidateConsignmentImport();
            dataValidateConsignment.ValidateConsignmentManfiest(idClient, con);

            ConsignmentHelper ch = new ConsignmentHelper();            
            con.ConsignmentCreatedType = ConsignmentCreatedType.OnDemandWebService;
            // The result carries both the success flag and the created consignment that the
            // response references come from.
            ImportResultDto importResult = ch.ImportConsignment(idClient, idImportRule, con);
            if (!importResult.ResultDto.Result.IsEqual(true, "success"))
            {
                // A failed import returns 500 with no booking references.
                returnDto.Code = "500";
            }
            else
            {
                // The same created consignment number is returned as both the DRAVARIO and agent
                // reference.
                returnDto.DRAVARIOBookingRef = importResult.ConsignmentCreated.ConsignmentNumber;
                returnDto.AgentBookingRef = importResult.ConsignmentCreated.ConsignmentNumber;
            }

            return returnDto;
        }


        #region helper methods
        /// <summary>
        /// Maps the first shipment in a DRAVARIO response to a consignment. Returns null when the
        /// response has no shipment, shipper or receiver.
        /// </summary>
        private static ConsignmentImportDto DravarioConvertResponseToConImport(DravarioBpiShipmentResponseDto dravarioResponse)
        {
            // Created before the guard and thrown away when the guard returns null.
            ConsignmentImportDto con = new ConsignmentImportDto();

            // The guard covers only the response, the shipment info, an empty shipment list, and
            // the first shipment's shipper and receiver; their Contact, Address, Province and
            // Pieces are expected to be present.
            if (dravarioResponse.BPIShipmentQueryResponse == null || 
                dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo == null ||
                dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment.Count <= 0 ||
                dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper == null ||
                dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver == null)
            {
                return null;
            }

            // Company name first, then the person name when the company is null or empty; the
            // person name is also kept as the contact.
            con.SenderName = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Contact.CompanyName;
            if (con.SenderName == null || con.SenderName == string.Empty)
            {
                con.SenderName = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Contact.PersonName;
            }
            con.ConsignmentSenderContact = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Contact.PersonName;
            con.ConsignmentSenderPhone = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Contact.PhoneNumber;
            con.SenderEmail = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Contact.EmailAddress;

            con.SenderAddress = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Address.AddressLine1;
            con.SenderAddress2 = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Address.AddressLine2;
            if (dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Address.AddressLine3 != null && dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Address.AddressLine3 != string.Empty)
            {
                con.SenderAddress2 = con.SenderAddress2 + (con.SenderAddress2 == string.Empty ? "" : " ") + dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Address.AddressLine3;
            }
            con.SenderSuburb = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Address.City;
            con.SenderPostcode = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Address.PostalCode;

            // Spaces are removed from the province, so "A B C" becomes "ABC"; the receiver state
            // below gets the same treatment.
            con.SenderState = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Shipper.Address.Province.Replace(" ", "");

            con.ReceiverName = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Contact.CompanyName;
            if (con.ReceiverName == null || con.ReceiverName == string.Empty)
            {
                con.ReceiverName = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Contact.PersonName;
            }
            con.ConsignmentReceiverContact = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Contact.PersonName;
            con.ConsignmentReceiverPhone = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Contact.PhoneNumber;
            con.ReceiverEmail = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Contact.EmailAddress;

            con.ReceiverAddress = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Address.AddressLine1;
            con.ReceiverAddress2 = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Address.AddressLine2;
            if (dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Address.AddressLine3 != null && dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Address.AddressLine3 != string.Empty)
            {
                con.ReceiverAddress2 = con.ReceiverAddress2 + (con.ReceiverAddress2 == string.Empty ? "" : " ") + dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Address.AddressLine3;
            }
            con.ReceiverSuburb = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Address.City;
            con.ReceiverPostcode = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Address.PostalCode;

            con.ReceiverState = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Receiver.Address.Province.Replace(" ", "");

            // The shipment id becomes the consignment number.
            con.Number = dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].ShipmentID;

            // One row per piece, each with Qty and CubicQty of 1. Dimensions are divided by 100 as
            // in the booking path, and the piece id is stored in the row's Barcodes.
            foreach (var dravarioItem in dravarioResponse.BPIShipmentQueryResponse.ShipmentInfo.Shipment[0].Pieces.Piece)
            {
                ConsignmentRowImportDto row = new ConsignmentRowImportDto();
                row.Description = "Item";
                row.Qty = 1;
                row.CubicQty = 1;
                row.Height = dravarioItem.PieceDetail.Height.Value.ToDecimal(1) / 100;
                row.Length = dravarioItem.PieceDetail.Length.Value.ToDecimal(1) / 100;
                row.Width = dravarioItem.PieceDetail.Width.Value.ToDecimal(1) / 100;
                row.Weight = dravarioItem.PieceDetail.Weight.Value.ToDecimal(1);
                row.Barcodes = dravarioItem.PieceDetail.PieceID;
                con.Rows.Add(row);
            }

            return con;
        }


        /// <summary>
        /// Records one validation failure for a foreign row within an import file. If the same
        /// file, foreign id and error text are already recorded, nothing is inserted, so calling
        /// twice leaves one row. New rows start in the New status.
        /// </summary>
        public static void InsertValidationRow(long idFk, long idImportFile, ImportRuleType importRuleType, long idClient, string errorBroken, string notes)
        {
            BusinessObjects.ImportConsignmentValidationQuery q = new BusinessObjects.ImportConsignmentValidationQuery();
            q.Where(
                q.IdImportFile.Equal(idImportFile),
                q.IdFk.Equal(idFk),
                q.ImportValidationBroken.Equal(errorBroken)
            );
            if (q.GetRecordCount() > 0)
            {
                return;
            }

            BusinessObjects.ImportConsignmentValidation row = new BusinessObjects.ImportConsignmentValidation();
            row.ImportValidationBroken = errorBroken;
            row.ImportValidationSystemNotes = notes;
            row.IdFk = idFk;
            row.IdImportFile = idImportFile;
            // Status and rule type are stored as their integer values, which is how
            // CheckImportRulesFixedConsignment matches them later.
            row.ImportValidationStatus = ImportValidationStatus.New.ToInt();
            row.IdClient = idClient;
            row.ImportRuleType = importRuleType.ToInt();
            row.Save();
        }

        /// <summary>
        /// Closes open validation failures once the foreign row has been fixed: every New row with
        /// this rule type, foreign id and error text is set to Completed. The match ignores file
        /// and client, so rows from any earlier file are closed too.
        /// </summary>
        public static void CheckImportRulesFixedConsignment(long idFk, ImportRuleType importRuleType, string errorBroken)
        {
            BusinessObjects.ImportConsignmentValidationQuery q = new BusinessObjects.ImportConsignmentValidationQuery();
            q.Where(
                q.ImportRuleType.Equal(importRuleType.ToInt()),
                q.IdFk.Equal(idFk),
                q.ImportValidationStatus.Equal(ImportValidationStatus.New.ToInt()),
                q.ImportValidationBroken.Equal(errorBroken)
            );

            BusinessObjects.ImportConsignmentValidationCollection c = new BusinessObjects.ImportConsignmentValidationCollection();
            c.Load(q);

            // Each row is saved on its own, so a failure partway through leaves the earlier rows
            // already completed.
            foreach (BusinessObjects.ImportConsignmentValidation r in c)
            {
                r.ImportValidationStatus = ImportValidationStatus.Completed.ToInt();
                r.Save();
            }
        }

        /// <summary>
        /// Applies a batch of consignment status updates. Lookup and then validation fill each
        /// DTO's ValidationErrors; DTOs without errors get their status set, and the others add
        /// notes and error codes. One bad DTO makes the whole status Failed even though the valid
        /// ones are still applied.
        /// </summary>
        public static ImportResult ProcessStatusUpdateImport(
            List<ConsignmentStatusImportDto> dtoList,
            long idClient,
            long idImportRule,
            BusinessObjects.ImportFile importFile,
            ImportRuleFormatRulesDto formatDto
        )
        {
            ImportResult importResult = new ImportResult();
            importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Complete;

            DataLookupConsignmentStatusImport dc = new DataLookupConsignmentStatusImport(formatDto);
            dc.DataChecksData(dtoList, idClient, idImportRule);
            ValidateConsignmentStatusImport vc = new ValidateConsignmentStatusImport();
            vc.ValidateData(dtoList);

            int importCount = 0;
            int count = 0;
            foreach (ConsignmentStatusImportDto dto in dtoList)
            {
                count++;

                if (dto.ValidationErrors.Count > 0)
                {
                    foreach (ConsignmentStatusValidationError error in dto.ValidationErrors)
                    {
                        // Notes are numbered by 1-based list position: the second DTO with two
                        // errors adds "2:" followed by each error's display name, on separate
                        // lines.
                        importResult.Notes = importResult.Notes + (importResult.Notes == string.Empty ? "" : Environment.NewLine) + count.ToString() + ":" + error.ToDisplayName();
                        importResult.ErrorCodes.Add(error.ToString());
                        importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Failed;
                    }
                }
                else
                {
                    DateTime time = DateTime.UtcNow;
                    // A DTO without a status date uses the current UTC time.
                    if (dto.ConsignmentCurrentStatusDateDateTime != DateTime.MinValue)
                    {
                        time = dto.ConsignmentCurrentStatusDateDateTime;
                    }

                    // The status is set with pending replication and the system user, and tagged
                    // with the DTO's API import tag, import rule and agent.
                    new ConsignmentHelper().SetStatus(dto.IdConsignment, idClient, dto.statusEnum, time, 0, ReplicateStatus.Pending, dto.ConsignmentStatusApiImportTag, dto.ConsignmentStatusIdImportRule, dto.AgentIdClient, Consts.SystemIdUser);
                    importCount++;
                }
            }

            // The import file is optional; when it is given, the failed count is the list size
            // minus the number applied.
            if (importFile != null)
            {
                importFile.SuccessCount = importCount;
                importFile.FailedCount = dtoList.Count - importCount;
            }

            return importResult;
        }

        /// <summary>
        /// Checks a batch of extra charges against the rule's client and format settings and counts
        /// the rows without errors as successes. Notes list each error by row number, while the
        /// returned status stays Complete. importFile is used without a null check, so callers must
        /// pass one.
        /// </summary>
        public static ImportResult ProcessExtraChargeImport(List<ConsignmentExtraChargeImportDto> dtoList, BusinessObjects.ImportRule importRule, BusinessObjects.ImportFile importFile)
        {
            ImportResult importResult = new ImportResult();
            importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Complete;

            DataLookupConsignmentExtraChargeImport dc = new DataLookupConsignmentExtraChargeImport(GetFormatDto(importRule));
            dc.DataChecksData(dtoList, importRule.IdClient.GetValueOrDefault(0));
            ValidateConsignmentExtraChargeImport vc = new ValidateConsignmentExtraChargeImport();
            vc.ValidateData(dtoList);

            int importCount = 0;
            int count = 0;
            foreach (ConsignmentExtraChargeImportDto dto in dtoList)
            {
                count++;
                if (dto.ValidationErrors.Count > 0)
                {
                    foreach (ConsignmentExtraChargeValidationError error in dto.ValidationErrors)
                    {
                        importResult.Notes = importResult.Notes + (importResult.Notes == string.Empty ? "" : Environment.NewLine) + count.ToString() + ":" + error.ToDisplayName();
                    }
                }
                else
                {
                    importCount++;
                }
            }

            importFile.SuccessCount = importCount;
            importFile.FailedCount = dtoList.Count - importCount;

            return importResult;
        }

        /// <summary>
        /// Replaces item barcodes on existing consignments: every DTO that has a positive
        /// IdConsignment after the lookup pass has its first row's items sent to
        /// UpdateConsignmentBarcodes. Other rows are ignored, and DTOs without rows or without an
        /// id count as failures.
        /// </summary>
        public static ImportResult ProcessBarcodeImport(BatchImportDto dtoList, BusinessObjects.ImportRule importRule, BusinessObjects.ImportFile importFile)
        {
            ImportResult importResult = new ImportResult();
            importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Complete;

            DataLookupBarcodeImport dc = new DataLookupBarcodeImport();
            dc.DataChecksData(dtoList, importRule.IdClient.GetValueOrDefault(0));
            ValidateBarcodeImport validateRule = new ValidateBarcodeImport();
            validateRule.ValidateData(dtoList);
            
            ConsignmentHelper conHelper = new ConsignmentHelper();

            List<ConsignmentImportDto> importedList = new List<ConsignmentImportDto>();
            foreach (ConsignmentImportDto dto in dtoList.Consignments)
            {
                if (dto.Rows.Count > 0)
                {
                    // Only the first row's item list is used, even when a DTO has more rows.
                    List<ConsignmentItemImportDto> barcodes = dto.Rows[0].Items;
                    long idConsignment = dto.IdConsignment;
                    if (idConsignment > 0)
                    {
                        conHelper.UpdateConsignmentBarcodes(idConsignment, barcodes, importRule.IdClient.GetValueOrDefault(0));
                        importedList.Add(dto);
                    }
                }
            }

            // importFile must not be null. With 10 DTOs of which 7 have consignment ids, the
            // counts become 7 succeeded and 3 failed.
            importFile.SuccessCount = importedList.Count;
            importFile.FailedCount = dtoList.Consignments.Count - (importedList.Count);

            return importResult;
        }

        /// <summary>
        /// Converts the valid ticket DTOs into CustomerServiceTicketDto and imports them in one
        /// call; the number that call returns becomes the success count. Invalid DTOs only add
        /// numbered notes and error codes and make the status Failed.
        /// </summary>
        public static ImportResult ProcessCustomerServiceTicketImport(
            List<CustomerServiceTicketImportDto> dtoList,
            long idClient,
            long idImportRule,
            BusinessObjects.ImportFile importFile,
            ImportRuleFormatRulesDto formatDto
        )
        {
            ImportResult importResult = new ImportResult();
            importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Complete;

            DataLookupCustomerServiceTicketImport dc = new DataLookupCustomerServiceTicketImport(formatDto);
            dc.DataChecksData(dtoList, idClient, idImportRule);
            ValidateCustomerServiceTicketImport vc = new ValidateCustomerServiceTicketImport();
            vc.ValidateData(dtoList);


            List<CustomerServiceTicketDto> dtoListToImport = new List<CustomerServiceTicketDto>();

            int count = 0;
            foreach (CustomerServiceTicketImportDto importDto in dtoList)
            {
                count++;

                if (importDto.ValidationErrors.Count > 0)
                {
                    foreach (CustomerServiceTicketError error in importDto.ValidationErrors)
                    {
                        importResult.Notes = importResult.Notes + (importResult.Notes == string.Empty ? "" : Environment.NewLine) + count.ToString() + ":" + error.ToDisplayName();
                        importResult.ErrorCodes.Add(error.ToString());
                        importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Failed;
                    }
                }
                else
                {
                    CustomerServiceTicketDto dto = new CustomerServiceTicketDto();
                    // A non-empty Id is converted with ToLong(0); a blank Id leaves the new DTO's
                    // default id.
                    if (importDto.Id != null && importDto.Id != string.Empty)
                    {
                        dto.idCustomerServiceTicket = importDto.Id.ToLong(0);
                    }

                    dto.idFileLocation = importDto.IdFileLocation;
                    dto.ticketType = importDto.TicketType.ToInt();
                    dto.customerIdClient = importDto.CustomerIdClient;
                    dto.agentIdClient = importDto.AgentIdClient;
                    dto.noteComment = importDto.NoteComment;
                    dto.contactName = importDto.ContactName;
                    dto.contactEmail = importDto.ContactEmail;
                    dto.contactCcEmail = importDto.ContactCcEmail;
                    dto.contactPhone = importDto.ContactPhone;
                    dto.idCategory = importDto.IdCategory;
                    // A blank group name keeps the default on the new DTO.
                    if (importDto.EnquireGroupName != null && importDto.EnquireGroupName != string.Empty)
                    {
                        dto.enquireGroupName = importDto.EnquireGroupName;
                    }
                    dto.priority = importDto.Priority;
                    dto.subject = importDto.Subject;
                    dto.idFk = importDto.FkId.ToLong();
                    dto.onFreightReport = importDto.OnFreightReport;
                    // The foreign table name is turned into the enum only when a positive foreign
                    // id is present; if that conversion throws, the error is dropped and
                    // ticketTable keeps its default.
                    try
                    {
                        if (importDto.FkId.ToLong(0) > 0 && importDto.ForeignTable != string.Empty)
                        {
                            dto.ticketTable = importDto.ForeignTable.ToEnum<CustomerServiceTicketTable>().ToInt();
                        }
                    }
                    catch { }

                    // The rule id is stored only when positive, so direct calls with 0 leave the
                    // ticket without a rule.
                    if (idImportRule > 0)
                    {
                        dto.idImportRule = idImportRule;
                    }

                    dtoListToImport.Add(dto);
                }
            }

            int processCount = 0;
            if (dtoListToImport.Count > 0)
            {
                // The time zone is looked up for the client with user 0, and the tickets are
                // created under the current user's id.
                long idTimeZone = new UserHelper().GetUserIdTimeZone(0, idClient);
                processCount = CustomerServiceTicketHelper.ImportCustomerServiceTicket(dtoListToImport, idClient, UserSecurityDto.GetCurrentUser().IdUser, 0, idTimeZone);
            }

            if (importFile != null)
            {
                importFile.SuccessCount = processCount;
                // The failed count includes both invalid DTOs and valid ones the ticket helper did
                // not count.
                importFile.FailedCount = dtoList.Count - processCount;
            }
            
            return importResult;
        }

        /// <summary>
        /// Turns valid scan DTOs into new scan events. Each DTO without errors becomes a Scan3Dto;
        /// the batch is created with status FailedDiscovery and then handed to a background thread
        /// for discovery. The method returns without waiting for that thread.
        /// </summary>
        public static ImportResult ProcessScansImport(List<ScansImportDto> dtoList, long idClient, long idImportRule, BusinessObjects.ImportFile importFile, ImportRuleFormatRulesDto formatDto)
        {
            ImportResult importResult = new ImportResult();
            importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Complete;

            DataLookupScanImport dc = new DataLookupScanImport(formatDto);
            dc.DataChecksData(dtoList, idClient, idImportRule);
            ValidateScanImport validateRule = new ValidateScanImport();
            validateRule.ValidateData(dtoList);

            // A single agent override applies to the whole batch, not to each scan.
            long idAssignClientOveride = 0;

            List<Scan3Dto> dtoListToImport = new List<Scan3Dto>();

            int count = 0;
            // Barcodes already seen with an agent. The override ends up as the agent of the last
            // barcode seen for the first time: rows A/5, B/7, A/9 give 7, because the repeat of A
            // is ignored.
            Dictionary<string, long> localscandups = new Dictionary<string, long>();
            foreach (ScansImportDto importDto in dtoList)
            {
                count++;

                if (importDto.ValidationErrors.Count > 0)
                {
                    foreach (ScanValidationError error in importDto.ValidationErrors)
                    {
                        importResult.Notes = importResult.Notes + (importResult.Notes == string.Empty ? "" : Environment.NewLine) + count.ToString() + ":" + error.ToDisplayName();
                        importResult.ErrorCodes.Add(error.ToString());
                        importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Failed;
                    }
                }
                else
                {
                    if (importDto.AgentIdClient > 0)
                    {
                        if (!localscandups.ContainsKey(importDto.BarcodeValue))
                        {
                            localscandups.Add(importDto.BarcodeValue, importDto.AgentIdClient);
                            idAssignClientOveride = importDto.AgentIdClient;
                        }
                    }

                    Scan3Dto dto = new Scan3Dto();
                    // The scanner name is trimmed, and a blank name leaves scanByName unset.
                    if (importDto.ScanedBy != null && importDto.ScanedBy.Trim() != string.Empty)
                    {
                        dto.scanByName = importDto.ScanedBy.Trim();
                    }
                    dto.ScanValue = importDto.BarcodeValue;
                    dto.ScanType = importDto.ScanType;

                    // A missing scan time (DateTime.MinValue) is replaced with the current UTC
                    // time.
                    if (importDto.ScanTimeDateTime == DateTime.MinValue)
                    {
                        dto.ScanDate = new DateDto(DateTime.UtcNow);
                    }
                    else
                    {
                        dto.ScanDate = new DateDto(importDto.ScanTimeDateTime);
                    }

                    if (importDto.ScanLocation != null && importDto.ScanLocation != string.Empty)
                    {
                        // Location names go through ConfirmHeadportName for this client and are
                        // not stored as raw text.
                        dto.headport = ZoneHelper.ConfirmHeadportName(idClient, importDto.ScanLocation);
                    }
                    if (importDto.ScanDestLocation != null && importDto.ScanDestLocation != string.Empty)
                    {
                        dto.headportDest = ZoneHelper.ConfirmHeadportName(idClient, importDto.ScanDestLocation);
                    }

                    if (importDto.ScanTag != null)
                    {
                        dto.scanTag = importDto.ScanTag;
                    }

                    if (importDto.ScanComment != null)
                    {
                        dto.userComment =  importDto.ScanComment;
                    }                    

                    dto.vehicleTitle = importDto.ScanVehicleRego;
                    
                    dto.idConsignmentIfKnown = importDto.IdConsignmentIfKnown;
                    // Fixed values for what an imported scan cannot supply: first item, no file,
                    // no equipment, no device, no GUID and no user, with blank weight units.
                    dto.itemIndex = 1;
                    dto.idFileLocation = 0;
                    dto.scanEquipmentList = new List<ScanEquipmentDto>();
                    dto.weightCheckDescription = "";
                    // The event weight is converted to an integer for the weight check, while the
                    // three dimensions are copied as given.
                    dto.weightCheckWeight = importDto.ScanEventWeight.ToInt();
                    dto.weightCheckX = importDto.ScanEventWeightCheckLength;
                    dto.weightCheckY = importDto.ScanEventWeightCheckWidth;
                    dto.weightCheckZ = importDto.ScanEventWeightCheckHeight;
                    dto.weightCheckWeightUom = "";
                    dto.weightCheckLengthUom = "";
                    dto.IdMobile = 0;
                    dto.DortaNixUniqueGuid = string.Empty;
                    dto.IdUserAsp = string.Empty;
                    dto.apiImportTag = importDto.ScanEventApiImportTag;
                    dto.idImportRule = idImportRule;

                    dtoListToImport.Add(dto);
                }
            }
            if (dtoListToImport.Count > 0)
            {
                long idTimeZone = new UserHelper().GetUserIdTimeZone(0, idClient);
                // The events are created under the current user, with the client's time zone and
                // the batch-wide agent override.
                BusinessObjects.ScanEventCollection newScanEvents =
                    ScanEventHelper.CreateScanEvents(dtoListToImport, idClient, UserSecurityDto.GetCurrentUser().IdUser, 0, ScanEventStatus.FailedDiscovery, idTimeZone, idAssignClientOveride);
                if (newScanEvents.Count > 0)
                {
                    // A new thread runs discovery; exceptions thrown there do not reach this
                    // method, and the result is returned before discovery finishes.
                    new Thread(new ScanEventLiveDiscoveryThread(newScanEvents).Run).Start();
                }
            }

            if (importFile != null)
            {
                // The success count is the number of DTOs handed to CreateScanEvents, not the
                // number of events it returned.
                importFile.SuccessCount = dtoListToImport.Count;
                importFile.FailedCount = dtoList.Count - dtoListToImport.Count;
            }

            return importResult;
        }

        /// <summary>
        /// Imports order manifests. Within each manifest, orders sharing a non-empty Number are
        /// merged into the first one, the manifest then passes lookup and validation, and each
        /// remaining order goes to ImportOrder. Any failed order makes the status PartialComplete.
        /// </summary>
        public static ImportResult ProcessOrderManifest(List<ImportFramework.Orders.ManifestImportDto> dtoList, BusinessObjects.ImportRule importRule, long idManifest, BusinessObjects.ImportFile importFile)
        {
            ImportResult mainResult = new ImportResult();
            mainResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Complete;

            foreach (ImportFramework.Orders.ManifestImportDto dto in dtoList)
            {
                List<OrderImportDto> rowsToRemove = new List<OrderImportDto>();
                Dictionary<string, OrderImportDto> dupChecker = new Dictionary<string, OrderImportDto>();
                List<OrderImportDto> rowsRemoveFromConsDueToMerge = new List<OrderImportDto>();

                foreach (OrderImportDto con in dto.Orders)
                {
                    long idClient = importRule.IdClient.GetValueOrDefault(0);
                    // Only Number is used as the key, so orders without a number are never merged.
                    // Three orders numbered "A", "B", "A" leave "A" holding the rows of both "A"
                    // orders.
                    string dupKey = con.Number;
                    if (dupKey != null && dupKey != string.Empty)
                    {
                        if (dupChecker.ContainsKey(dupKey))
                        {
                            //Found a duplicate, make this one inside the other.
                            if (con.Rows.Count > 0)
                            {
                                dupChecker[dupKey].Rows.AddRange(con.Rows);
                            }

                            rowsRemoveFromConsDueToMerge.Add(con);
                        }
                        else
                        {
                            dupChecker.Add(dupKey, con);
                        }
                    }
                }
                //Remove all the rows from the file order that were merged.
                foreach (OrderImportDto con in rowsRemoveFromConsDueToMerge)
                {
                    dto.Orders.Remove(con);
                }

                DataLookupOrderImport dataLookupConsignment = new DataLookupOrderImport();
                ImportRuleFormatRulesDto formatDto = GetFormatDto(importRule);
                // Lookup and validation see the manifest after merging, so merged rows are checked
                // with the order they joined.
                dataLookupConsignment.DataChecksOrderManfiest(importRule.IdClient.GetValueOrDefault(0), dto, importRule.IdImportRule, formatDto);

                ValidateOrderImport dataValidateConsignment = new ValidateOrderImport();
                dataValidateConsignment.ValidateOrderManifest(dto);

                List<long> processedConsignmnets = new List<long>();
                OrderHelper ch = new OrderHelper();
                int importCount = 0;
                int importFailCount = 0;
                foreach (OrderImportDto con in dto.Orders)
                {
                    if (!rowsToRemove.Contains(con))
                    {
                        long idClient = importRule.IdClient.GetValueOrDefault(0);
                        // An order without an agent code inherits the manifest's code.
                        if (con.AutoAssignAgentEmployee == string.Empty)
                        {
                            con.AutoAssignAgentEmployee = dto.AutoAssignAgentEmployee;
                        }
                        // The import file id is passed when there is a file, otherwise 0.
                        ImportResultDto importResultSingleCon = ch.ImportOrder(importRule.IdClient.GetValueOrDefault(0), importRule.IdImportRule, con, false, (object)importFile == null ? 0 : importFile.IdImportFile);

                        // Neither a consignment nor a quote means the order was not imported.
                        if (importResultSingleCon.IdConsignment <= 0 && importResultSingleCon.IdQuote <= 0)
                        {
                            mainResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.PartialComplete;
                            if (importResultSingleCon.ResultDto.ErrorCode > 0)
                            {
                                // AlreadyExists counts as a success but still adds a note like
                                // "(A100)" followed by the error's display name; every other error
                                // code counts as a failure.
                                OrderUploadResultErrorCodes error = importResultSingleCon.ResultDto.ErrorCode.ToEnum<OrderUploadResultErrorCodes>();
                                if (error == OrderUploadResultErrorCodes.AlreadyExists)
                                {
                                    importCount++;
                                }
                                else
                                {
                                    importFailCount++;
                                }
                                if (true)
                                {
                                    mainResult.Notes = mainResult.Notes + (mainResult.Notes == string.Empty ? "" : Environment.NewLine) + "(" + con.Number + ")" + error.ToDisplayName();
                                }
                            }
                            else
                            {
                                importFailCount++;
                            }
                            // Extra error notes are added under the order number whatever the
                            // error code was.
                            if (importResultSingleCon.ResultDto.ExtraErrorNotes != null && importResultSingleCon.ResultDto.ExtraErrorNotes != string.Empty)
                            {
                                mainResult.Notes = mainResult.Notes + (mainResult.Notes == string.Empty ? "" : Environment.NewLine) + "(" + con.Number + ")" + importResultSingleCon.ResultDto.ExtraErrorNotes;
                            }
                        }
                        else
                        {
                            // Quotes count as successes but are not listed in
                            // processedConsignmnets.
                            if (importResultSingleCon.IdConsignment > 0)
                            {
                                processedConsignmnets.Add(importResultSingleCon.IdConsignment);
                            }
                            importCount++;
                        }
                    }
                }

                if ((object)importFile != null)
                {
                    importFile.SuccessCount = importCount;
                    importFile.FailedCount = importFailCount;
                }
            }
            return mainResult;
        }


        /// <summary>
        /// Imports consignment manifests. Per manifest: header values are copied into consignments,
        /// weight overrides are applied, agent codes are filtered for some rules, duplicates are
        /// merged, the manifest passes lookup and validation, each consignment goes to
        /// ImportConsignmentThread, and the imported consignment ids become a manifest record. The
        /// returned IdManifest comes from the last manifest that imported any consignment.
        /// </summary>
        public static ImportResult ProcessManifestDto(List<ManifestImportDto> dtoList, BusinessObjects.ImportRule importRule, long idManifest, BusinessObjects.ImportFile importFile)
        {
            ImportResult mainResult = new ImportResult();
            mainResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Complete;

            foreach (ManifestImportDto dto in dtoList)
            {
                List<ConsignmentImportDto> rowsToRemove = new List<ConsignmentImportDto>();
                Dictionary<string, ConsignmentImportDto> dupChecker = new Dictionary<string, ConsignmentImportDto>();
                List<ConsignmentImportDto> rowsRemoveFromConsDueToMerge = new List<ConsignmentImportDto>();

                // Some senders could send these values in a header row which is a fluke in the data.
                // Copy values to the consignent if no value is already set
                bool processTheHeaderRows = true;
                // When the first consignment already equals the manifest on any one of these
                // fifteen fields, processTheHeaderRows becomes false and no manifest value is
                // copied into any consignment. XML manifests and empty manifests skip this check
                // and always take the copy.
                if (importRule.ImportFileDataType != ImportDataType.XML.ToString() && dto.Consignments.Count > 0)
                {
                    if (dto.Consignments[0].CustomerName != null && dto.CustomerName != string.Empty && dto.Consignments[0].CustomerName == dto.CustomerName)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].PickupRequest != null && dto.PickupRequest != string.Empty && dto.Consignments[0].PickupRequest == dto.PickupRequest)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].SenderReference != null && dto.SenderReference != string.Empty && dto.Consignments[0].SenderReference == dto.SenderReference)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].ReceiverReference != null && dto.ReceiverReference != string.Empty && dto.Consignments[0].ReceiverReference == dto.ReceiverReference)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].ConsignmentOtherReferences != null && dto.ConsignmentOtherReferences != string.Empty && dto.Consignments[0].ConsignmentOtherReferences == dto.ConsignmentOtherReferences)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].CustomerIdentifier != null && dto.CustomerIdentifier != string.Empty && dto.Consignments[0].CustomerIdentifier == dto.CustomerIdentifier)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].CustomerCode != null && dto.CustomerCode != string.Empty && dto.Consignments[0].CustomerCode == dto.CustomerCode)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].ConsignmentPickupSpecialInstructions != null && dto.ConsignmentPickupSpecialInstructions != string.Empty && dto.Consignments[0].ConsignmentPickupSpecialInstructions == dto.ConsignmentPickupSpecialInstructions)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].ConsignmentOtherReferences2 != null && dto.ConsignmentOtherReferences2 != string.Empty && dto.Consignments[0].ConsignmentOtherReferences2 == dto.ConsignmentOtherReferences2)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].SenderName != null && dto.SenderName != string.Empty && dto.Consignments[0].SenderName == dto.SenderName)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].SenderAddress != null && dto.SenderAddress != string.Empty && dto.Consignments[0].SenderAddress == dto.SenderAddress)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].SenderAddress2 != null && dto.SenderAddress2 != string.Empty && dto.Consignments[0].SenderAddress2 == dto.SenderAddress2)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].SenderSuburb != null && dto.SenderSuburb != string.Empty && dto.Consignments[0].SenderSuburb == dto.SenderSuburb)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].SenderState != null && dto.SenderState != string.Empty && dto.Consignments[0].SenderState == dto.SenderState)
                    {
                        processTheHeaderRows = false;
                    }
                    if (dto.Consignments[0].SenderPostcode != null && dto.SenderPostcode != string.Empty && dto.Consignments[0].SenderPostcode == dto.SenderPostcode)
                    {
                        processTheHeaderRows = false;
                    }
                }

                foreach (ConsignmentImportDto con in dto.Consignments)
                {
                    // The copy only fills blanks: a consignment with its own SenderName keeps it,
                    // and one with an empty SenderName takes the manifest's value if that is
                    // non-empty.
                    if (processTheHeaderRows)
                    {
                        if (con.CustomerName == null || con.CustomerName == string.Empty) 
                        {
                            if (dto.CustomerName != null && dto.CustomerName != string.Empty)
                            {
                                con.CustomerName = dto.CustomerName;
                            }
                        }
                        // PickupRequest is copied whenever the manifest value differs from the
                        // empty string and the consignment's value is null or empty.
                        if (dto.PickupRequest != string.Empty)
                        {
                        if (con.PickupRequest == null || con.PickupRequest == string.Empty)
                        {
                            con.PickupRequest = dto.PickupRequest;
                        }
                        }

                        if (con.SenderReference == null || con.SenderReference == string.Empty)
                        {
                            if (dto.SenderReference != null && dto.SenderReference != string.Empty)
                            {
                                con.SenderReference = dto.SenderReference;
                            }
                        }

                        if (con.ReceiverReference == null || con.ReceiverReference == string.Empty)
                        {
                            if (dto.ReceiverReference != null && dto.ReceiverReference != string.Empty)
                            {
                                con.ReceiverReference = dto.ReceiverReference;
                            }
                        }
                        if (con.ConsignmentOtherReferences == null || con.ConsignmentOtherReferences == string.Empty)
                        {
                            if (dto.ConsignmentOtherReferences != null && dto.ConsignmentOtherReferences != string.Empty)
                            {
                                con.ConsignmentOtherReferences = dto.ConsignmentOtherReferences;
                            }
                        }

                        if (con.CustomerIdentifier == null || con.CustomerIdentifier == string.Empty)
                        {
                            if (dto.CustomerIdentifier != null && dto.CustomerIdentifier != string.Empty)
                            {
                                con.CustomerIdentifier = dto.CustomerIdentifier;
                            }
                        }
                        if (con.CustomerCode == null || con.CustomerCode == string.Empty)
                        {
                            if (dto.CustomerCode != null && dto.CustomerCode != string.Empty)
                            {
                                con.CustomerCode = dto.CustomerCode;
                            }
                        }
                        if (con.ConsignmentPickupSpecialInstructions == null || con.ConsignmentPickupSpecialInstructions == string.Empty)
                        {
                            if (dto.ConsignmentPickupSpecialInstructions != null && dto.ConsignmentPickupSpecialInstructions != string.Empty)
                            {
                                con.ConsignmentPickupSpecialInstructions = dto.ConsignmentPickupSpecialInstructions;
                            }
                        }
                        if (con.ConsignmentOtherReferences2 == null || con.ConsignmentOtherReferences2 == string.Empty)
                        {
                            if (dto.ConsignmentOtherReferences2 != null && dto.ConsignmentOtherReferences2 != string.Empty)
                            {
                                con.ConsignmentOtherReferences2 = dto.ConsignmentOtherReferences2;
                            }
                        }

                        if (con.SenderName == null || con.SenderName == string.Empty)
                        {
                            if (dto.SenderName != null && dto.SenderName != string.Empty)
                            {
                                con.SenderName = dto.SenderName;
                            }
                        }
                        if (con.SenderAddress == null || con.SenderAddress == string.Empty)
                        {
                            if (dto.SenderAddress != null && dto.SenderAddress != string.Empty)
                            {
                                con.SenderAddress = dto.SenderAddress;
                            }
                        }
                        if (con.SenderAddress2 == null || con.SenderAddress2 == string.Empty)
                        {
                            if (dto.SenderAddress2 != null && dto.SenderAddress2 != string.Empty)
                            {
                                con.SenderAddress2 = dto.SenderAddress2;
                            }
                        }
                        if (con.SenderSuburb == null || con.SenderSuburb == string.Empty)
                        {
                            if (dto.SenderSuburb != null && dto.SenderSuburb != string.Empty)
                            {
                                con.SenderSuburb = dto.SenderSuburb;
                            }
                        }
                        if (con.SenderState == null || con.SenderState == string.Empty)
                        {
                            if (dto.SenderState != null && dto.SenderState != string.Empty)
                            {
                                con.SenderState = dto.SenderState;
                            }
                        }
                        if (con.SenderPostcode == null || con.SenderPostcode == string.Empty)
                        {
                            if (dto.SenderPostcode != null && dto.SenderPostcode != string.Empty)
                            {
                                con.SenderPostcode = dto.SenderPostcode;
                            }
                        }
                    }
                    // The total weight override moves to the first row only when that row has no
                    // weight; a first row weighing 3 keeps 3.
                    if (con.ConsignmentTotalWeightOverride > 0 && con.Rows.Count > 0 && con.Rows[0].Weight == 0)
                    {
                        //AuPost
                        con.Rows[0].Weight = con.ConsignmentTotalWeightOverride;
                    }

                    // For these rule ids, the agent code is trimmed and upper-cased, and a
                    // consignment whose non-empty code is outside the rule's allowed set is put in
                    // rowsToRemove and skips the duplicate check. Rule 42 accepts any code
                    // starting with "NCL"; the others accept a fixed list. An empty code is always
                    // kept.
                    if (importRule.IdImportRule == 42 || importRule.IdImportRule == 43 || importRule.IdImportRule == 9449 || importRule.IdImportRule == 26724 || importRule.IdImportRule == 28224 || importRule.IdImportRule == 34799 || importRule.IdImportRule == 43149 || importRule.IdImportRule == 46374)
                    {
                        con.AutoAssignAgentEmployee = con.AutoAssignAgentEmployee.Trim().ToUpper();
                        if (con.AutoAssignAgentEmployee != string.Empty)
                        {
                            if (importRule.IdImportRule == 43 && !con.AutoAssignAgentEmployee.ToUpper().IsEqual("BHS", "OAG", "DBO", "DGE", "MDG"))
                            {
                                // Filtered consignments stay in dto.Consignments, so they still go
                                // through lookup and validation, but ImportConsignmentThread
                                // returns at once for them without counting them.
                                rowsToRemove.Add(con);
                                continue;

                            }
                            else if (importRule.IdImportRule == 42 && !con.AutoAssignAgentEmployee.ToUpper().StartsWith("NCL"))
                            {
                                rowsToRemove.Add(con);
                                continue;
                            }
                            else if (importRule.IdImportRule == 9449 && !con.AutoAssignAgentEmployee.ToUpper().IsEqual("WOL", "WOL1", "WOL2", "WOL3", "MIT1", "MIT2", "MIT3", "MIT"))
                            {
                                rowsToRemove.Add(con);
                                continue;
                            }
                            else if (importRule.IdImportRule == 26724 && !con.AutoAssignAgentEmployee.ToUpper().IsEqual("ABX", "WGA", "GFF"))
                            {
                                rowsToRemove.Add(con);
                                continue;
                            }
                            else if (importRule.IdImportRule == 34799 && !con.AutoAssignAgentEmployee.ToUpper().IsEqual("COL", "WAR", "CAS", "SHE", "OGE", "BAL", "BEN", "GEE", "M45", "M46", "M42"))
                            {
                                rowsToRemove.Add(con);
                                continue;
                            }
                            else if (importRule.IdImportRule == 43149 && !con.AutoAssignAgentEmployee.ToUpper().IsEqual("TSV", "MKY", "CNS", "ROK"))
                            {
                                rowsToRemove.Add(con);
                                continue;
                            }
                            else if (importRule.IdImportRule == 46374 && !con.AutoAssignAgentEmployee.ToUpper().IsEqual("MRA", "MRB", "MRC", "MRD", "MRH", "MRM", "MRP", "MRS", "NTR", "NR1", "VR1", "QR1", "QR2", "QR3", "QR4", "QR5", "SR1", "WR1", "WR2", "WR3", "TR1"))
                            {
                                rowsToRemove.Add(con);
                                continue;
                            }
                            else if (importRule.IdImportRule == 28224 && !con.AutoAssignAgentEmployee.ToUpper().IsEqual("B51", "B52"))
                            {
                                rowsToRemove.Add(con);
                                continue;
                            }
                        }
                    }

                    long idClient = importRule.IdClient.GetValueOrDefault(0);
                    // The duplicate key falls back in order: Number, then UniqueId, then
                    // ReceiverReference plus receiver name and suburb with spaces removed, and
                    // finally SenderReference plus the same. With only ReceiverReference "R1",
                    // name "Main Store" and suburb "West End", the key is "R1MainStoreWestEnd".
                    string dupKey = con.Number;
                    if (dupKey == null || dupKey == string.Empty)
                    {
                        if (con.UniqueId != null && con.UniqueId != string.Empty)
                        {
                            dupKey = con.UniqueId;
                        }
                    }
                    if (dupKey == null || dupKey == string.Empty)
                    {
                        if (con.ReceiverReference != null && con.ReceiverReference != string.Empty)
                        {
                            dupKey = con.ReceiverReference + con.ReceiverName.Replace(" ", "") + con.ReceiverSuburb.Replace(" ", "");
                        }
                    }
                    if (dupKey == null || dupKey == string.Empty)
                    {
                        // The last fallback expects ReceiverName and ReceiverSuburb to be
                        // non-null, and it always yields a key unless all three parts are empty.
                        dupKey = con.SenderReference + con.ReceiverName.Replace(" ", "") + con.ReceiverSuburb.Replace(" ", "");
                    }
                    
                    if (dupKey != null && dupKey != string.Empty)
                    {
                        // On a duplicate, the rows are appended to the first consignment, and its
                        // special instructions gain the new text, separated by a space, when they
                        // do not already contain it: "Fragile" and "Call first" give "Fragile Call
                        // first".
                        if (dupChecker.ContainsKey(dupKey))
                        {
                            //Found a duplicate, make this one inside the other.
                            ConsignmentImportDto consFound = dupChecker[dupKey];
                            if (con.Rows.Count > 0)
                            {
                                consFound.Rows.AddRange(con.Rows);
                            }
                            if (con.SpecialInstructions != null && con.SpecialInstructions != string.Empty && !consFound.SpecialInstructions.Contains(con.SpecialInstructions))
                            {
                                consFound.SpecialInstructions = consFound.SpecialInstructions.Trim() + (consFound.SpecialInstructions.Trim() == string.Empty ? "" : " ") + con.SpecialInstructions.Trim();
                            }

                            rowsRemoveFromConsDueToMerge.Add(con);
                        }
                        else
                        {
                            dupChecker.Add(dupKey, con);
                        }
                    }
                }
                //Remove all the rows from the file manifest that were merged.
                foreach (ConsignmentImportDto con in rowsRemoveFromConsDueToMerge)
                {
                    // Merged consignments are removed after the loop, for the same enumeration
                    // reason as in the order path.
                    dto.Consignments.Remove(con);
                }
            
                DataLookupConsignmentImport dataLookupConsignment = new DataLookupConsignmentImport();
                ImportRuleFormatRulesDto formatDto = GetFormatDto(importRule);
                // Lookup and validation run on the whole manifest after merging and filtering,
                // with the rule's format settings.
                dataLookupConsignment.DataChecksConsignmentManfiest(importRule.IdClient.GetValueOrDefault(0), dto, importRule.IdImportRule, formatDto);

                ValidateConsignmentImport dataValidateConsignment = new ValidateConsignmentImport();
                dataValidateConsignment.ValidateConsignmentManfiest(importRule.IdClient.GetValueOrDefault(0), dto);

                List<long> importedConsignments = new List<long>();
                List<long> importedQuotes = new List<long>();
                ConsignmentHelper ch = new ConsignmentHelper();

                foreach (ConsignmentImportDto con in dto.Consignments)
                {
                    // Consignments are imported one after another on this thread; the shared
                    // lists, the result and the import file counts collect each outcome.
                    ImportConsignmentThread(importRule, idManifest, importFile, mainResult, dto, importedConsignments, importedQuotes, ch, con, rowsToRemove);
                }

                if (importedConsignments.Count > 0)
                {
                    // A manifest record is created only when at least one consignment was
                    // imported. idManifest and the rule's assign client are passed through, and
                    // each later manifest with imports overwrites IdManifest.
                    mainResult.IdManifest = ConsignmentManifestHelper.CreateConsignmentManifest(importedConsignments, importRule.IdClient.GetValueOrDefault(0), dto, idManifest, importRule.ImportRuleAssignIdClient.GetValueOrDefault(0));
                }
            }
            return mainResult;
        }

        /// <summary>
        /// Imports one consignment of a manifest and records the outcome in the shared id lists,
        /// the import file's running counts and the result notes. Counts are added to the import
        /// file one at a time, unlike the list-based Process methods that assign totals.
        /// Consignments listed in skipImport return at once without affecting any count.
        /// </summary>
        private static void ImportConsignmentThread(
            BusinessObjects.ImportRule importRule,
            long idManifest,
            BusinessObjects.ImportFile importFile,
            ImportResult result,
            ManifestImportDto dto,
            List<long> importedConsignments,
            List<long> importedQuotes,
            ConsignmentHelper con,
            ConsignmentImportDto dto2,
            List<ConsignmentImportDto> skipImport
        )
        {
            if (skipImport.Contains(dto2))
            {
                return;
            }

            long idClient = importRule.IdClient.GetValueOrDefault(0);
            // A consignment without an agent code inherits the manifest's code.
            if (dto2.AutoAssignAgentEmployee == string.Empty)
            {
                dto2.AutoAssignAgentEmployee = dto.AutoAssignAgentEmployee;
            }
            ImportResultDto importResult = con.ImportConsignment(importRule.IdClient.GetValueOrDefault(0), importRule.IdImportRule, dto2, false, (object)importFile == null ? 0 : importFile.IdImportFile);
            {
                // Neither a consignment nor a quote means failure, and any failure makes the file
                // status PartialComplete.
                if (importResult.IdConsignment <= 0 && importResult.IdQuote <= 0)
                {
                    result.Status = DortaNix.Common.Enumerator.ImportFileStatus.PartialComplete;
                    if (importResult.ResultDto.ErrorCode > 0)
                    {
                        ConsignmentUploadResultErrorCodes error = importResult.ResultDto.ErrorCode.ToEnum<ConsignmentUploadResultErrorCodes>();
                        bool showError = true;
                        // AlreadyExists counts as a success. When a manifest id is given and a
                        // consignment with this number for the client is already active on that
                        // manifest, the note is suppressed, so importing the same file into the
                        // same manifest again adds no notes.
                        if (error == ConsignmentUploadResultErrorCodes.AlreadyExists)
                        {
                            if ((object)importFile != null)
                            {
                                importFile.SuccessCount = importFile.SuccessCount.GetValueOrDefault(0) + 1;
                            }

                            //If we are trying to add this to a manifest, see if we should hide the error
                            if (idManifest > 0)
                            {
                                // The inner query selects the client's consignment ids with this
                                // number; the outer query counts active links from those ids to
                                // this manifest. The aliases keep the two queries apart once they
                                // are combined.
                                BusinessObjects.ManifestConsignmentQuery mcq = new("q9");
                                BusinessObjects.ConsignmentQuery cq = new("q10");
                                cq.Select(cq.IdConsignment).Where(cq.IdClient.Equal(importRule.IdClient.GetValueOrDefault(0)), cq.ConsignmentNumber.Equal(dto2.Number));
                                mcq.Where(mcq.IdManifest.Equal(idManifest), mcq.ManifestConsignmentStatus.Equal(ManifestConsignmentStatus.Active.ToInt()), mcq.IdConsignment.In(cq));
                                if (mcq.GetRecordCount() > 0)
                                {
                                    showError = false;
                                }
                            }
                        }
                        else if ((object)importFile != null)
                        {
                            // Every other error code, and a result with no error code, counts as a
                            // failure.
                            importFile.FailedCount = importFile.FailedCount.GetValueOrDefault(0) + 1;
                        }
                        if (showError)
                        {
                            result.Notes = result.Notes + (result.Notes == string.Empty ? "" : Environment.NewLine) + "(" + dto2.Number + ")" + error.ToDisplayName();
                        }
                    }
                    else if ((object)importFile != null)
                    {
                        importFile.FailedCount = importFile.FailedCount.GetValueOrDefault(0) + 1;
                    }
                    if (importResult.ResultDto.ExtraErrorNotes != null && importResult.ResultDto.ExtraErrorNotes != string.Empty)
                    {
                        result.Notes = result.Notes + (result.Notes == string.Empty ? "" : Environment.NewLine) + "(" + dto2.Number + ")" + importResult.ResultDto.ExtraErrorNotes;
                    }
                }
                else
                {
                    if (importResult.IdConsignment > 0)
                    {
                        try
                        {
                            //Create the equipment link
                            int equip1 = StringExtensions.ToInt(dto2.EquipmentType1Count, 0);
                            int equip2 = StringExtensions.ToInt(dto2.EquipmentType2Count, 0);
                            int equip3 = StringExtensions.ToInt(dto2.EquipmentType3Count, 0);
                            int equip4 = StringExtensions.ToInt(dto2.EquipmentType4Count, 0);
                            int equip5 = StringExtensions.ToInt(dto2.EquipmentType5Count, 0);
                            Dictionary<long, BusinessObjects.EquipmentConsignment> insertedEquipment = new Dictionary<long, BusinessObjects.EquipmentConsignment>();
                            if (equip1 > 0)
                            {
                                long idEquip = EquipmentTypeHelper.GetIdEquipmentType(idClient, "EquipmentType1Count");
                                if (idEquip > 0)
                                {
                                    EquipmentConsignmentHelper.UpdateEquipmentConsignment(insertedEquipment, idEquip, importResult.IdConsignment, DateTime.UtcNow, Consts.SystemIdUser, equip1, "", idClient);
                                }
                            }
                            if (equip2 > 0)
                            {
                                long idEquip = EquipmentTypeHelper.GetIdEquipmentType(idClient, "EquipmentType2Count");
                                if (idEquip > 0)
                                {
                                    EquipmentConsignmentHelper.UpdateEquipmentConsignment(insertedEquipment, idEquip, importResult.IdConsignment, DateTime.UtcNow, Consts.SystemIdUser, equip2, "", idClient);
                                }
                            }
                            if (equip3 > 0)
                            {
                                long idEquip = EquipmentTypeHelper.GetIdEquipmentType(idClient, "EquipmentType3Count");
                                if (idEquip > 0)
                                {
                                    EquipmentConsignmentHelper.UpdateEquipmentConsignment(insertedEquipment, idEquip, importResult.IdConsignment, DateTime.UtcNow, Consts.SystemIdUser, equip3, "", idClient);
                                }
                            }
                            if (equip4 > 0)
                            {
                                long idEquip = EquipmentTypeHelper.GetIdEquipmentType(idClient, "EquipmentType4Count");
                                if (idEquip > 0)
                                {
                                    EquipmentConsignmentHelper.UpdateEquipmentConsignment(insertedEquipment, idEquip, importResult.IdConsignment, DateTime.UtcNow, Consts.SystemIdUser, equip4, "", idClient);
                                }
                            }
                            if (equip5 > 0)
                            {
                                long idEquip = EquipmentTypeHelper.GetIdEquipmentType(idClient, "EquipmentType5Count");
                                if (idEquip > 0)
                                {
                                    EquipmentConsignmentHelper.UpdateEquipmentConsignment(insertedEquipment, idEquip, importResult.IdConsignment, DateTime.UtcNow, Consts.SystemIdUser, equip5, "", idClient);
                                }
                            }
                        }
                        catch (Exception exc) { exc.Log(); }

                        //Export check on import, used by customers who upload an EDI via a command line and need to get the POD stuff
                        try
                        {
                            // The live export check runs only when the rule enables it and the
                            // session holds a helper object; failures are logged and the
                            // consignment still counts as imported.
                            if (importRule.ImportRuleLiveConExportChecks.GetValueOrDefault(false) && DataAccess.SessionData.LiveConsignmentEdiExportCheckHelperObj != null)
                            {
                                DataAccess.SessionData.LiveConsignmentEdiExportCheckHelperObj.Execute(importResult.IdConsignment, true);
                            }
                        }
                        catch (Exception exc) { exc.Log(); }

                        // Only consignment ids feed the manifest creation; quote ids are collected
                        // separately.
                        importedConsignments.Add(importResult.IdConsignment);
                    }
                    else
                    {
                        importedQuotes.Add(importResult.IdQuote);
                    }
                    if ((object)importFile != null)
                    {
                        importFile.SuccessCount = importFile.SuccessCount.GetValueOrDefault(0) + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Wraps one image and a consignment number into a one-item list, then runs the list import
        /// with the rule's client, id and format settings.
        /// </summary>
        public static ImportResult ProcessImageImport(FileLocationDto imageFile, BusinessObjects.ImportRule importRule, BusinessObjects.ImportFile importFile, string number)
        {
            // Temp fix to include stupid process with image data is actually on the consignment number instead of the database id of the consignment.
            ConsignmentImageImportDto imageImportDto = new ConsignmentImageImportDto();
            imageImportDto.ImageFile = imageFile;
            imageImportDto.ConsignmentNumber = number;

            return ProcessImageImport(new List<ConsignmentImageImportDto> { imageImportDto }, importRule.IdClient.GetValueOrDefault(0), importRule.IdImportRule, importFile, GetFormatDto(importRule));
        }

        /// <summary>
        /// Imports consignment images. Images that fail validation are queued for batch processing
        /// when they have a stored file; valid images are inserted once per consignment, content
        /// hash and image type, and each valid DTO refreshes its consignment's status summary.
        /// </summary>
        public static ImportResult ProcessImageImport(
            List<ConsignmentImageImportDto> dtoList,
            long idClient,
            long idImportRule,
            BusinessObjects.ImportFile importFile,
            ImportRuleFormatRulesDto formatDto
        )
        {
            ImportResult importResult = new ImportResult();
            importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Complete;
            // A null format gets defaults, so the time zone lookup used for insertion always has
            // an object to read.
            if (formatDto == null)
            {
                formatDto = new ImportRuleFormatRulesDto();
            }

            DataLookupConsignmentImageImport dc = new DataLookupConsignmentImageImport(formatDto);
            dc.DataChecksData(dtoList, idClient, idImportRule);
            ValidateConsignmentImageImport validateRule = new ValidateConsignmentImageImport();
            validateRule.ValidateData(dtoList);

            int importCount = 0;
            int count = 0;
            foreach (ConsignmentImageImportDto dto in dtoList)
            {
                count++;

                if (dto.ValidationErrors.Count > 0)
                {
                    foreach (ConsignmentImageValidationError error in dto.ValidationErrors)
                    {
                        importResult.Notes = importResult.Notes + (importResult.Notes == string.Empty ? "" : Environment.NewLine) + count.ToString() + ":" + error.ToDisplayName();
                        importResult.ErrorCodes.Add(error.ToString());
                        importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Failed;
                    }

                    // Drop to image batch processing queue.
                    if (dto.ImageFile != null && dto.ImageFile.IdFileLocation > 0)
                    {
                        ImageProcessBatchHelper.AddImageToBatch(idClient, Consts.SystemIdUser, dto.ImageFile.IdFileLocation, dto.AgentIdClient, dto.ConsignmentNumber + ":" + importResult.Notes, false, false);
                    }
                }
                else
                {
                    //We need to create the unique id here becuase we have to check if the image already exists
                    string fileHash = dto.UniqueIdImage;
                    // The hash is the DTO's unique id or, when that is empty, the file checksum.
                    // The same hash and type on the same consignment reuses the existing image row
                    // instead of inserting another.
                    if (fileHash == string.Empty)
                    {
                        //We did not get a unqiue id from the barcode, we need to look it up from the file checksome
                        fileHash = HelperMethods.GetFileChecksum(dto.ImageFile.FullPath);
                    }

                    long idFileLocation = dto.ImageFile.IdFileLocation;
                    long idConsignmentImage = ConsignmentImageHelper.ConsignmentImageExists(dto.IdConsignment, fileHash, dto.ImageType);
                    
                    if (idConsignmentImage <= 0)
                    {
                        //Inserts an image result row. If one for this consignment with same image id already exists it will not insert it.                
                        idConsignmentImage = ConsignmentImageHelper.InsertConsignmentImage(
                            idClient: idClient,
                            dto: dto,
                            idUser: Consts.SystemIdUser,
                            idTimeZone: TimeZoneHelper.GetIdTimeZone(formatDto.GetTimeZoneInfo().Id),
                            idFileLocation: idFileLocation,
                            uniqueKey: fileHash,
                            imageAddedVia: ConsignmentImageAddedVia.Uploaded,
                            apiImportTag: dto.ConsignmentImageApiImportTag,
                            idImportRule: dto.ConsignmentImageIdImportRule,
                            agentIdClient: dto.AgentIdClient
                        );
                    }

                    // Only positive image ids are listed, but the DTO counts as imported either
                    // way.
                    if (idConsignmentImage > 0)
                    {
                        importResult.IdList.Add(idConsignmentImage);
                    }
                    importCount++;
                    // The summary is refreshed for every valid DTO, even when the image already
                    // existed.
                    ConsignmentHelper.UpdateConsignmentStatusSummary(dto.IdConsignment);
                }
            }

            if (importFile != null)
            {
                importFile.SuccessCount = importCount;
                importFile.FailedCount = dtoList.Count - importCount;
            }

            return importResult;
        }

        /// <summary>
        /// Treats the file as a paper POD by default.
        /// </summary>
        public static ImportResult ProcessPodImport(FileLocationDto imageFile, BusinessObjects.ImportRule importRule, BusinessObjects.ImportFile importFile, string number)
        {
            // Temp fix to include stupid process with image data is actually on the consignment number instead of the database id of the consignment.
            return ProcessPodImport(imageFile, importRule, importFile, number, true);
        }

        /// <summary>
        /// isPaperPOD decides whether the file fills the paper POD slot or the signature slot; the
        /// other slot stays empty.
        /// </summary>
        public static ImportResult ProcessPodImport(FileLocationDto imageFile, BusinessObjects.ImportRule importRule, BusinessObjects.ImportFile importFile, string number, bool isPaperPOD)
        {
            ConsignmentPodImportDto podImportDto = new ConsignmentPodImportDto();
            if (isPaperPOD)
            {
                podImportDto.ImagePodFile = imageFile;
            }
            else
            {
                podImportDto.ImageSignatureFile = imageFile;
            }

            podImportDto.ConsignmentNumber = number;

            return ProcessPodImport(new List<ConsignmentPodImportDto> { podImportDto }, importRule.IdClient.GetValueOrDefault(0), importRule.IdImportRule, importFile, GetFormatDto(importRule));
        }

        /// <summary>
        /// Imports proofs of delivery. Failed DTOs are queued for image batch processing,
        /// manual-process rules queue every valid image, and otherwise each DTO gets its signature
        /// and paper images stored, then a new or updated POD row. Counts and a PartialComplete
        /// status reflect how many DTOs were processed.
        /// </summary>
        public static ImportResult ProcessPodImport(
            List<ConsignmentPodImportDto> dtoList,
            long idClient,
            long idImportRule,
            BusinessObjects.ImportFile importFile,
            ImportRuleFormatRulesDto formatDto
        )
        {
            ImportResult importResult = new ImportResult();
            importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Complete;
            if (formatDto == null)
            {
                formatDto = new ImportRuleFormatRulesDto();
            }

            DataLookupConsignmentPodImport dc = new DataLookupConsignmentPodImport(formatDto);
            dc.DataChecksData(dtoList, idClient, idImportRule);
            ValidateConsignmentPodImport validateRule = new ValidateConsignmentPodImport();
            validateRule.ValidateData(dtoList);

            // Rules that only queue the image for manual processing
            BusinessObjects.ImportRuleQuery q = new BusinessObjects.ImportRuleQuery();
            q.Where(q.IdImportRule.Equal(idImportRule),
                q.ImportFileDataType.Equal(ImportDataType.ImageOnlyManualProcess.ToString())
            );

            int processedCount = 0;
            int count = 0;
            foreach (ConsignmentPodImportDto dto in dtoList)
            {
                count++;

                if (dto.ValidationErrors.Count > 0)
                {
                    foreach (ConsignmentPodValidationError error in dto.ValidationErrors)
                    {
                        importResult.Notes = importResult.Notes + (importResult.Notes == string.Empty ? "" : Environment.NewLine) + count.ToString() + ":" + error.ToDisplayName();
                        importResult.ErrorCodes.Add(error.ToString());
                        importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.Failed;
                    }

                    // The paper POD file is preferred and the signature file used otherwise; the
                    // last two flags are the pickup flag and its negation. The note includes all
                    // notes gathered so far in this call.
                    if (dto.ImagePodFile != null && dto.ImagePodFile.IdFileLocation > 0)
                    {
                        ImageProcessBatchHelper.AddImageToBatch(idClient, Consts.SystemIdUser, dto.ImagePodFile.IdFileLocation, dto.AgentIdClient, dto.ConsignmentNumber + ":" + importResult.Notes, dto.PickupRelated, !dto.PickupRelated);
                    }
                    else if (dto.ImageSignatureFile != null && dto.ImageSignatureFile.IdFileLocation > 0)
                    {
                        ImageProcessBatchHelper.AddImageToBatch(idClient, Consts.SystemIdUser, dto.ImageSignatureFile.IdFileLocation, dto.AgentIdClient, dto.ConsignmentNumber + ":" + importResult.Notes, dto.PickupRelated, !dto.PickupRelated);
                    }
                }
                else if (q.GetRecordCount() > 0)
                {
                    // We don't have a paper pod yet, so put it on the process queue
                    ImageProcessBatchHelper.AddImageToBatch(idClient, Consts.SystemIdUser, dto.ImagePodFile.IdFileLocation, dto.AgentIdClient, dto.ConsignmentNumber + ":" + importResult.Notes, dto.PickupRelated, !dto.PickupRelated);
                }
                else
                {
                    BusinessObjects.ConsignmentPodQuery qpod = new BusinessObjects.ConsignmentPodQuery();
                    // The count is taken with ReadWriteDb set on the query. A consignment with
                    // more than 20 PODs counts this DTO as processed without adding anything.
                    qpod.ReadWriteDb();
                    qpod.Where(qpod.IdConsignment.Equal(dto.IdConsignment));
                    if (qpod.GetRecordCount() > 20)
                    {
                        processedCount++;
                    }
                    else
                    {
                        long idConsignmentImagePaperPodPhoto = 0;
                        long idConsignmentImagePod = 0;

                        // The same unique id gets a suffix per image type: "ABC" becomes "ABC_S"
                        // for the signature and "ABC_P" for the paper photo, so the two never
                        // collide.
                        string fileHash = dto.UniqueIdPod;
                        if (fileHash == string.Empty && dto.ImageSignatureFile != null)
                        {
                            //We did not get a unqiue id from the barcode, we need to look it up from the file checksome
                            fileHash = HelperMethods.GetFileChecksum(dto.ImageSignatureFile.FullPath);
                        }
                        fileHash += "_S";

                        // We need to create this image before the POD becaue we need a pointer on a POD
                        if (dto.ImageSignatureFile != null)
                        {
                            long idFileLocation = dto.ImageSignatureFile.IdFileLocation;
                            //Inserts an image result row. If one for this consignment with same image id already exists it will not insert it.
                            idConsignmentImagePod = ConsignmentImageHelper.ConsignmentImageExists(dto.IdConsignment, fileHash, ConsignmentImageType.Pod.ToDisplayName());
                            if (idConsignmentImagePod <= 0)
                            {
                                idConsignmentImagePod = ConsignmentImageHelper.InsertConsignmentImage(
                                    idClient: idClient,
                                    dto: ConvertPodDataToImageData(dto, ConsignmentImageType.Pod),
                                    idUser: Consts.SystemIdUser,
                                    idTimeZone: TimeZoneHelper.GetIdTimeZone(formatDto.GetTimeZoneInfo().Id),
                                    idFileLocation: idFileLocation,
                                    uniqueKey: fileHash,
                                    imageAddedVia: ConsignmentImageAddedVia.Uploaded,
                                    apiImportTag: dto.ConsignmentPodApiImportTag,
                                    idImportRule: dto.ConsignmentPodIdImportRule
                                );
                            }
                        }

                        fileHash = dto.UniqueIdPod;
                        if (fileHash == string.Empty && dto.ImagePodFile != null)
                        {
                            //We did not get a unqiue id from the barcode, we need to look it up from the file checksome
                            fileHash = HelperMethods.GetFileChecksum(dto.ImagePodFile.FullPath);
                        }
                        fileHash += "_P";

                        if (dto.ImagePodFile != null)
                        {
                            long idFileLocation = dto.ImagePodFile.IdFileLocation;

                            // Without a signature image, the POD type becomes SignedOnPaper before
                            // the POD row is written.
                            if (idConsignmentImagePod <= 0)
                            {
                                dto.PodType = PodTypes.SignedOnPaper.ToDisplayName();
                            }

                            //Inserts an image result row. If one for this consignment with same image id already exists it will not insert it.
                            idConsignmentImagePaperPodPhoto = ConsignmentImageHelper.ConsignmentImageExists(dto.IdConsignment, fileHash, ConsignmentImageType.PaperPodPhoto.ToDisplayName());
                            if (idConsignmentImagePaperPodPhoto <= 0)
                            {
                                idConsignmentImagePaperPodPhoto = ConsignmentImageHelper.InsertConsignmentImage(
                                    idClient: idClient,
                                    dto: ConvertPodDataToImageData(dto, ConsignmentImageType.PaperPodPhoto),
                                    idUser: Consts.SystemIdUser,
                                    idTimeZone: TimeZoneHelper.GetIdTimeZone(formatDto.GetTimeZoneInfo().Id),
                                    idFileLocation: idFileLocation,
                                    uniqueKey: fileHash,
                                    imageAddedVia: ConsignmentImageAddedVia.Uploaded,
                                    apiImportTag: dto.ConsignmentPodApiImportTag,
                                    idImportRule: dto.ConsignmentPodIdImportRule
                                );
                            }
                        }

                        string consignmentPodLatLongReadingTime = string.Empty;
                        bool geoLocatedPod = false;
                        // The existence check matches consignment, received time, system user, an
                        // empty reading time and the pickup flag.
                        if (!ConsignmentPodHelper.ConsignmentPodExists(dto.IdConsignment, dto.ReceivedTimeDateTime, Consts.SystemIdUser, consignmentPodLatLongReadingTime, dto.PickupRelated))
                        {
                            //Create the record in the database. This is copied off the mobile sign server when Consignment.pm -> insertConsigmentPod() is called.
                            //This code is pretty serverside limited. 
                            //3/1/2017, Added agent and driver's id directly to the consignment
                            RequestSendPodDataDto podDto = new RequestSendPodDataDto();
                            podDto.serverIdConsignment = dto.IdConsignment;
                            podDto.signatureCoords = consignmentPodLatLongReadingTime;
                            podDto.receiverFirstName = dto.ReceivedBy;
                            podDto.receiverLastName = "";
                            podDto.rejectedNotes = dto.RejectedNotes;
                            podDto.deliveryDriverNotes = dto.DriverNotes;
                            podDto.deliveryType = dto.PodType;
                            podDto.isPickup = dto.PickupRelated;
                            podDto.signGroupingIdentifier = "";
                            podDto.consignmentSystemCommentCapture = "";
                            podDto.consignmentPodLat = dto.PodGeoLat;
                            podDto.consignmentPodLong = dto.PodGeoLong;
                            // Reading times before the year 2000, including a default DateTime,
                            // fall back to the received time.
                            podDto.consignmentPodLatLongReadingTime.date = dto.PodGeoReadTimeDateTime;
                            //If they don't send a time stamo for the reading, but have sent a geo location, use the received time
                            if (podDto.consignmentPodLatLongReadingTime.date.Year < 2000)
                            {
                                podDto.consignmentPodLatLongReadingTime.date = dto.ReceivedTimeDateTime;
                            }
                            // Latitude and longitude count as a location only if something other
                            // than zeros and dots remains after trimming: "0.000" does not count,
                            // "-33.85" does.
                            if (dto.PodGeoLat != null && dto.PodGeoLat != string.Empty && dto.PodGeoLat.Trim(new char[] { '0', '.', }) != string.Empty && dto.PodGeoLong != null && dto.PodGeoLong != string.Empty && dto.PodGeoLong.Trim(new char[] { '0', '.', }) != string.Empty)
                            {
                                //Check if we actually have a geo location value saved
                                geoLocatedPod = true;
                            }
                            // Returns the POD row that is filled in further below and saved at the
                            // end of this branch.
                            BusinessObjects.ConsignmentPod pod = ConsignmentHelper.InsertConsigmentPod(podDto, idClient, Consts.SystemIdUser, dto.ReceivedTimeDateTime, TimeZoneHelper.GetIdTimeZone(formatDto.GetTimeZoneInfo().Id), 0, geoLocatedPod, dto.ArrivalTimeDateTime, dto.ConsignmentPodApiImportTag, dto.ConsignmentPodIdImportRule);

                            if (idConsignmentImagePod > 0)
                            {
                                pod.IdConsignmentImage = idConsignmentImagePod;
                            }

                            int intOutTemp = 0;
                            // TryParse leaves 0 when parsing fails, so a non-number or zero leaves
                            // the signed quantity unchanged.
                            int.TryParse(dto.PodQtySignedFor, out intOutTemp);
                            if (intOutTemp > 0)
                            {
                                pod.ConsignmentPodQtySignedFor = intOutTemp;
                            }

                            // An agent on the DTO takes priority; otherwise a user sets the driver
                            // fields, and that user's linked agent, if any, becomes the POD agent.
                            if (dto.AgentIdClient > 0)
                            {
                                pod.ConsignmentPodAgentIdClient = dto.AgentIdClient;
                            }
                            else if (dto.IdUser > 0)
                            {
                                pod.IdUser = dto.IdUser;
                                pod.ConsignmentPodDriver = dto.DriverName;
                                long idAgentUser = UserHelper.GetAgentIdClientUserLinkedTo(idClient, dto.IdUser);
                                if (idAgentUser > 0)
                                {
                                    pod.ConsignmentPodAgentIdClient = idAgentUser;
                                }
                            }

                            // Throttle the post up to the system
                            pod.ConsignmentPodStatus = ConsignmentPodStatus.PendingExportCheck.ToString();
                            // The status is set before the pre-save check so that check sees the
                            // pending status.
                            ConsignmentPodHelper.CheckConsignmentPodPreFirstSave(pod);

                            if (idConsignmentImagePaperPodPhoto > 0)
                            {
                                // Set the consignment pod to be this image file we just imported.
                                BusinessObjects.ConsignmentImage ci = new BusinessObjects.ConsignmentImage();
                                // The paper photo is merged into the POD: its file becomes the
                                // POD's merged image, and the separate image row is marked
                                // Deleted, so the photo is shown only through the POD.
                                ci.LoadByPrimaryKey(idConsignmentImagePaperPodPhoto);
                                pod.ConsignmentPodMergedImageIdFileLocation = ci.IdFileLocation;
                                ci.ConsignmentImageStatus = ConsignmentImageStatus.Deleted.ToString();
                                ci.Save();
                                // Throttle the post up to the system
                                pod.ConsignmentPodStatus = ConsignmentPodStatus.PendingExportCheck.ToString();
                            }

                            if (dto.ConsignmentPodIdImportRule > 0)
                            {
                                pod.ConsignmentPodIdImportRule = dto.ConsignmentPodIdImportRule;
                            }

                            pod.Save();
                            // The status update runs after the save, with the DTO's user if there
                            // is one and the system user otherwise.
                            ConsignmentPodHelper.UpdateStatusAfterPodSaved(pod, idClient, dto.IdUser > 0 ? dto.IdUser : Consts.SystemIdUser, dto.ConsignmentPodApiImportTag, dto.ConsignmentPodIdImportRule);
                            importResult.IdList.Add(pod.IdConsignmentPod);
                        }
                        else
                        {
                            // The POD exists already, but we need to override the image
                            BusinessObjects.ConsignmentPod pod = ConsignmentPodHelper.ConsignmentPodExistsRow(dto.IdConsignment, dto.ReceivedTimeDateTime, Consts.SystemIdUser, consignmentPodLatLongReadingTime, dto.PickupRelated);
                            if (pod != null)
                            {
                                // An existing POD is saved only when a positive rule id is given
                                // or the POD type differs; the status update and the id listing
                                // run in either case.
                                bool updatePod = false;
                                
                                if (dto.ConsignmentPodIdImportRule > 0)
                                {
                                    updatePod = true;
                                    pod.ConsignmentPodIdImportRule = dto.ConsignmentPodIdImportRule;
                                }
                                if (pod.ConsignmentPodType != dto.PodType)
                                {
                                    pod.ConsignmentPodType = dto.PodType;                                    
                                    updatePod = true;
                                }

                                if (updatePod)
                                {
                                    pod.Save();
                                }
                                ConsignmentPodHelper.UpdateStatusAfterPodSaved(pod, idClient, Consts.SystemIdUser, dto.ConsignmentPodApiImportTag, dto.ConsignmentPodIdImportRule);
                                importResult.IdList.Add(pod.IdConsignmentPod);
                            }
                        }

                        // Refreshed for every DTO that reaches this branch, whether the POD is new
                        // or already existed.
                        ConsignmentHelper.UpdateConsignmentStatusSummary(dto.IdConsignment);
                        processedCount++;
                    }
                }
            }

            // Only a mix gives PartialComplete: 2 of 3 DTOs processed does, while 0 processed
            // keeps Failed or Complete from above.
            if (processedCount > 0 && processedCount != dtoList.Count)
            {
                importResult.Status = DortaNix.Common.Enumerator.ImportFileStatus.PartialComplete;
            }

            if (importFile != null)
            {
                importFile.SuccessCount = processedCount;
                importFile.FailedCount = dtoList.Count - processedCount;
            }

            return importResult;
        }

        /// <summary>
        /// Copies the POD's times, location, consignment and pickup flag into an image DTO of the
        /// given type, for the image insertion above.
        /// </summary>
        private static ConsignmentImageImportDto ConvertPodDataToImageData(ConsignmentPodImportDto dto, ConsignmentImageType imageType)
        {
            ConsignmentImageImportDto cid = new ConsignmentImageImportDto
            {
                ImageTimeDateTime = dto.ReceivedTimeDateTime,
                ImageGeoReadTimeDateTime = dto.PodGeoReadTimeDateTime,
                ImageLat = dto.PodGeoLat,
                ImageLong = dto.PodGeoLong,
                ImageType = imageType.ToDisplayName().ToString(),
                IdConsignment = dto.IdConsignment,
                PickupRelated = dto.PickupRelated
            };

            // A POD with a location but no reading time uses the received time as the reading
            // time.
            if (dto.PodGeoReadTimeDateTime == DateTime.MinValue && dto.ReceivedTimeDateTime > DateTime.MinValue && dto.PodGeoLong != null && dto.PodGeoLong != string.Empty && dto.PodGeoLat != null && dto.PodGeoLat != string.Empty)
            {
                cid.ImageGeoReadTimeDateTime = dto.ReceivedTimeDateTime;
            }

            return cid;
        }

        /// <summary>
        /// Reads the rule's format settings from ImportAdditionalSettings1 and falls back to
        /// defaults when they are null. A blank time zone is filled with the client's time zone id,
        /// so later GetTimeZoneInfo calls have a zone to use.
        /// </summary>
        public static ImportRuleFormatRulesDto GetFormatDto(BusinessObjects.ImportRule importRule)
        {
            ImportRuleFormatRulesDto nd = StringExtensions.Deserialize<ImportRuleFormatRulesDto>(importRule.ImportAdditionalSettings1);
            if (nd == null)
            {
                nd = new ImportRuleFormatRulesDto();
            }

            // Check that the time zone of the import cleint is set
            if (nd.ZoneTimeZone == string.Empty)
            {
                nd.ZoneTimeZone = new ClientHelper().GetClientTimeZone(importRule.IdClient.GetValueOrDefault(0)).Id;
            }

            return nd;
        }

        /// <summary>
        /// Finds the newest import file from the last seven days with the same client, rule and
        /// original file name, and returns its stored file location. Returns null when there is no
        /// such row or its file no longer exists on disk, so the caller treats the upload as new.
        /// </summary>
        internal static FileLocationDto GetFullFilePathFromUniqueName(long idClient, long idImportRule, string orginalFileName)
        {
            // If this is the same file name that was uploaded to the server before, just get the data we have in the database.
            // This is used by the webservice that receives the uploads from the barcode scanners, where the client may re-call the import again.
            BusinessObjects.ImportFileQuery q = new BusinessObjects.ImportFileQuery();
            q.Where(
                q.IdClient.Equal(idClient),
                q.IdImportRule.Equal(idImportRule),
                q.ImportFileOriginalFileName.Equal(orginalFileName),
                q.ImportFileDate.GreaterThan(DateTime.UtcNow.AddDays(-7))
            );

            q.OrderBy(q.IdImportFile.Descending);

            BusinessObjects.ImportFileCollection c = new BusinessObjects.ImportFileCollection();
            c.Load(q);

            if (c.Count > 0)
            {
                FileLocationDto fileLocationDto = new FileLocationDto(UserSecurityDto.GetCurrentUser(), c[0].IdFileLocation.GetValueOrDefault(0));
                if (!File.Exists(fileLocationDto.FullPath))
                {
                    return null;
                }
                return fileLocationDto;
            }
            else
            {
                return null;
            }

        }
        #endregion
    }


}
