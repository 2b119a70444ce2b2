/*
 * Builds a consignment that stands in for a manifest and links the two records to each other.
 * LinkManifestToConsignment loads and checks the manifest, refreshes an existing link if there is
 * one, and otherwise fills a ConsignmentImportDto in one of three ways, by manifest type:
 * customer, linehaul or runsheet. It then resolves the customer name, validates and imports the
 * DTO, and writes the link onto both the new consignment and the manifest. Each failure returns 0,
 * and some failures are also logged as a manifest event action. ConsignmentExportCheckReq flags a
 * consignment for an export check and records the reason in the first free of three reason slots.
 */
using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Consignments;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// Returns the id of the newly imported consignment, or 0 on any failure; when the manifest
        /// is already linked, it returns whatever UpdateManifestConsignmentLink returns and creates
        /// nothing. limitCustomerIdClient is used only by the address point lookup in the customer
        /// branch, and idUser only as the author of the system comment put on a duplicate pickup.
        /// </summary>
        public static long LinkManifestToConsignment(long idManifest, long idClient, List<long> limitCustomerIdClient, long idUser)
        {
            var manifest = new Manifest();
            // The manifest is read from the database group assigned to idClient; the duplicate
            // consignment and the new consignment below are loaded the same way, so all reads use
            // that client's group.
            manifest.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            if (!manifest.LoadByPrimaryKey(idManifest))
            {
                return 0;
            }

            // A manifest with no client reads as 0 and so never matches a positive idClient; a
            // manifest belonging to another client is rejected in the same way.
            if (manifest.IdClient.GetValueOrDefault(0) != idClient)
            {
                return 0;
            }

            // already link to consignment?
            if (ManifestHelper.GetManifestLinkedConsignment(idManifest, idClient) > 0)
            {
                // An existing link is refreshed rather than duplicated, so calling this twice for
                // one manifest creates at most one consignment.
                return UpdateManifestConsignmentLink(idManifest, idClient);
            }

            long idCustomerClient = 0;

            if (idClient <= 0)
            {
                return 0;
            }

            // timeCulture supplies the time zone that decides what "today" is when the consignment
            // date is clamped in each branch below.
            var timeCulture = new ClientHelper().GetClientDefaultTimeCultureDto(idClient);

            // if manifest created by user, get manifest user timezone
            if (manifest.ManifestCreatedIdUser.GetValueOrDefault(0) != Consts.SystemIdUser)
            {
                // Only a manifest created by a real user, meaning any creator other than the
                // system user id, uses that user's time zone; if either the zone or the culture is
                // null, the client default zone stays.
                var timeZone = new UserHelper().GetUserTimeZone(
                    manifest.ManifestCreatedIdUser.GetValueOrDefault(0), idClient);
                if (timeZone != null && timeCulture != null)
                {
                    timeCulture.UserTimeZone = timeZone;
                }
            }

            ConsignmentImportDto importDto = null;

            // Customer manifests copy their sender from the first consignment returned for the
            // manifest; when that collection is empty, importDto stays null and the method returns
            // 0 a few lines further on.
            if (manifest.ManifestType == ManifestType.Customer.ToInt())
            {
                // get consignment
                var consignmentCollection = GetConsignmentCollectionForManifest(idManifest, idClient);
                if (consignmentCollection.Count > 0)
                {
                    // The first consignment's customer is kept as the fallback customer for when
                    // the manifest itself has no CustomerIdClient.
                    idCustomerClient = consignmentCollection[0].ConsignCustomerIdClient.GetValueOrDefault(0);

                    // look up the sender address point
                    var addressPoint = new AddressPointHelper();
                    // The sender details of the first consignment are looked up as an address
                    // point; an id of 0 or less skips the duplicate-pickup check below.
                    var idAddressPoint = addressPoint.LookupIdAddressPoint(consignmentCollection[0].SenderName,
                        consignmentCollection[0].SenderAddress,
                        consignmentCollection[0].SenderAddress2,
                        consignmentCollection[0].SenderIdSuburb.GetValueOrDefault(0), idClient, false,
                        consignmentCollection[0].ConsignmentSenderContact,
                        consignmentCollection[0].ConsignmentSenderPhone,
                        consignmentCollection[0].ConsignmentSenderEmail,
                        consignmentCollection[0].PickupSpecialInstructions, true,
                        limitCustomerIdClient);

                    // check if another pickup on the same day, if so disable the pickup and add comments
                    // due to cannot pickup twice issue
                    if (idAddressPoint > 0 && !ClientHelper.GetAllowDuplicatePickupsSameDay(idClient, idCustomerClient))
                    {
                        // PickupExists returns the id of another consignment with a pickup for the
                        // same address point, customer and date, or 0 or less when there is none;
                        // it runs only when the client setting forbids same-day duplicate pickups.
                        long idDuplicateConsignment = PickupExists(idClient, idAddressPoint, idCustomerClient,
                            consignmentCollection[0].ConsignmentDate, manifest.ManifestBookingDate);
                        if (idDuplicateConsignment > 0)
                        {
                            var duplicatedConsigment = new Consignment();
                            duplicatedConsigment.ForceDataBaseGroup(ClientHelper
                                .GetClientAssignedDatabaseGroup(idClient).ToInt());
                            if (duplicatedConsigment.LoadByPrimaryKey(idDuplicateConsignment))
                            {
                                // we have a linked manifest, do not disable pickup, do not add comment
                                if (duplicatedConsigment.ConsignmentNumber != manifest.ManifestNumber)
                                {
                                    // Only an unlinked duplicate is changed: its pickup request is
                                    // turned off, its status is set to pending auto-assignment, it
                                    // is saved, and then a system comment naming the manifest
                                    // number is added under the duplicate's own client id,
                                    // timestamped in UTC.
                                    if (duplicatedConsigment.LinkedIdManifest.GetValueOrDefault(0) <= 0)
                                    {
                                        duplicatedConsigment.IsPickupRequest = false;
                                        duplicatedConsigment.ConsignmentServiceStatus = ConsignmentServiceStatus
                                            .PendingAutoAssignment.ToInt();
                                        duplicatedConsigment.Save();

                                        var comment = string.Format(
                                            "Pickup disabled due to 'manifest' pickup request, consignment number: {0}",
                                            manifest.ManifestNumber);
                                        ConsignmentCommentHelper.AddComment(idDuplicateConsignment,
                                            duplicatedConsigment.IdClient.GetValueOrDefault(0),
                                            ConsignmentCommentType.System, comment, idUser, DateTime.UtcNow, 0);
                                    }
                                }
                            }
                        }
                    }

                    importDto = new ConsignmentImportDto(timeCulture);

                    importDto.Date = manifest.ManifestDate;
                    // A manifest dated before today, in the chosen time zone, gets today's date
                    // instead; dates of today or later are kept. For example, a manifest dated day
                    // 3 that is linked on day 5 produces a consignment dated day 5.
                    if (manifest.ManifestDate.Date < DateTime.UtcNow.ConvertTimeFromUtc(timeCulture.UserTimeZone).Date)
                    {
                        importDto.Date = DateTime.UtcNow.ConvertTimeFromUtc(timeCulture.UserTimeZone).Date;
                    }

                    if (manifest.ManifestBookingDate.HasValue)
                    {
                        importDto.ConsignmentPickupBookingTime = manifest.ManifestBookingDate.Value;
                    }

                    importDto.Number = manifest.ManifestNumber;

                    // The number is made unique by trying suffixes in turn: if "M100" exists,
                    // "M100A" is tried, then "M100B", and so on. Each attempt is built from the
                    // bare manifest number, so the suffixes replace one another and never stack.
                    var cNumber = DoesConsignmentAlreadyExist(idClient, importDto.Number, importDto.CustomerName,
                        importDto.Date, importDto.CustomerIdClient, string.Empty);
                    var currentLetter = 'A';
                    while (cNumber > 0)
                    {
                        importDto.Number = manifest.ManifestNumber + currentLetter;
                        currentLetter++;

                        cNumber = DoesConsignmentAlreadyExist(idClient, importDto.Number, importDto.CustomerName,
                            importDto.Date, importDto.CustomerIdClient, string.Empty);
                    }

                    // The sender fields are the same values that were passed to the address point
                    // lookup above.
                    importDto.SenderName = consignmentCollection[0].SenderName;
                    importDto.SenderAddress = consignmentCollection[0].SenderAddress;
                    importDto.SenderAddress2 = consignmentCollection[0].SenderAddress2;
                    importDto.SenderIdSuburb = consignmentCollection[0].SenderIdSuburb.GetValueOrDefault(0);
                    importDto.ConsignmentSenderContact = consignmentCollection[0].ConsignmentSenderContact;
                    importDto.ConsignmentSenderPhone = consignmentCollection[0].ConsignmentSenderPhone;
                    importDto.SenderEmail = consignmentCollection[0].ConsignmentSenderEmail;
                    if (manifest.ManifestPickupCloseTime.HasValue)
                    {
                        importDto.ConsignmentPickupCloseTime = manifest.ManifestPickupCloseTime.Value;
                    }
                }

                if (importDto == null)
                {
                    return 0;
                }

                // The consignment stands for a whole manifest, so its receiver is a placeholder
                // with the empty-suburb constant.
                importDto.ReceiverName = "Various Receivers";
                importDto.ReceiverIdSuburb = Consts.SuburbEmptyId;

                // "y" marks the imported consignment as a pickup request.
                importDto.PickupRequest = "y";
                importDto.VipConsignment = "";

                // The manifest's own customer takes precedence; when it has none, the customer of
                // the first consignment is used. If both are 0, CustomerName keeps whatever the
                // DTO already holds.
                if (manifest.CustomerIdClient.GetValueOrDefault(idCustomerClient) > 0)
                {
                    importDto.CustomerName =
                        new ClientHelper().GetClientName(manifest.CustomerIdClient.GetValueOrDefault(
                            idCustomerClient));
                }

                // A single placeholder row with quantity 1 and weight 1 carries the manifest.
                var manifestDto = new ConsignmentRowImportDto();
                manifestDto.Qty = 1;
                manifestDto.Description = "Unknown";
                manifestDto.Weight = 1;
                importDto.Rows.Add(manifestDto);
            }
            else if (manifest.ManifestType == ManifestType.Linehaul.ToInt())
            {
                // For linehaul, the two scan locations are read as zone names, resolved to zones
                // and then to each zone's address point. Where an address point id is 0 or less,
                // the route name remains the party name and the suburb stays empty.
                var fromRoute = manifest.ManifestScanLocation;
                var toRoute = manifest.ManifestScanLocation2;
                var idZoneFrom = ZoneHelper.GetIdZoneFromZoneNameLinehaul(manifest.IdClient.GetValueOrDefault(0),
                    fromRoute);
                var idZoneTo =
                    ZoneHelper.GetIdZoneFromZoneNameLinehaul(manifest.IdClient.GetValueOrDefault(0), toRoute);
                var idAddressPointFrom =
                    ZoneHelper.GetZoneIdAddressPoint(manifest.IdClient.GetValueOrDefault(0), idZoneFrom);
                var idAddressPointTo =
                    ZoneHelper.GetZoneIdAddressPoint(manifest.IdClient.GetValueOrDefault(0), idZoneTo);
                // The row description is built from up to five vehicles on the manifest; an empty
                // result becomes "Unknown" when the row is created.
                var conDescription = VehicleHelper.GetVehicleLinehaulConDescription(
                    manifest.IdClient.GetValueOrDefault(0), manifest.IdVehicle.GetValueOrDefault(0),
                    manifest.IdVehicle2.GetValueOrDefault(0), manifest.IdVehicle3.GetValueOrDefault(0),
                    manifest.IdVehicle4.GetValueOrDefault(0), manifest.IdVehicle5.GetValueOrDefault(0));

                importDto = new ConsignmentImportDto(timeCulture);
                importDto.Date = manifest.ManifestDate;
                if (manifest.ManifestDate.Date < DateTime.UtcNow.ConvertTimeFromUtc(timeCulture.UserTimeZone).Date)
                {
                    importDto.Date = DateTime.UtcNow.ConvertTimeFromUtc(timeCulture.UserTimeZone).Date;
                }

                if (manifest.ManifestBookingDate.HasValue)
                {
                    importDto.ConsignmentPickupBookingTime = manifest.ManifestBookingDate.Value;
                }

                importDto.Number = manifest.ManifestNumber;

                var cNumber = DoesConsignmentAlreadyExist(idClient, importDto.Number, importDto.CustomerName,
                    importDto.Date, importDto.CustomerIdClient, string.Empty);
                var currentLetter = 'A';
                while (cNumber > 0)
                {
                    importDto.Number = manifest.ManifestNumber + currentLetter;
                    currentLetter++;

                    cNumber = DoesConsignmentAlreadyExist(idClient, importDto.Number, importDto.CustomerName,
                        importDto.Date, importDto.CustomerIdClient, string.Empty);
                }

                // These are defaults; a resolved address point below overwrites the address,
                // contact and suburb, and also the name when it is non-empty.
                importDto.SenderName = fromRoute;
                importDto.SenderIdSuburb = Consts.SuburbEmptyId;
                importDto.ReceiverName = toRoute;
                importDto.ReceiverIdSuburb = Consts.SuburbEmptyId;

                if (idAddressPointFrom > 0)
                {
                    var addressPointFrom = AddressPointHelper.GetAddressPoint(idAddressPointFrom,
                        manifest.IdClient.GetValueOrDefault(0));
                    if (addressPointFrom != null)
                    {
                        importDto.SenderAddress = addressPointFrom.AddressPoint;
                        importDto.SenderAddress2 = addressPointFrom.AddressPoint2;
                        if (addressPointFrom.AddressPointName != string.Empty)
                        {
                            importDto.SenderName = addressPointFrom.AddressPointName;
                        }

                        importDto.ConsignmentSenderContact = addressPointFrom.AddressPointLastContactName;
                        importDto.ConsignmentSenderPhone = addressPointFrom.AddressPointLastContactPhone;
                        importDto.SenderEmail = addressPointFrom.AddressPointLastContactEmail;
                        importDto.SenderIdSuburb = addressPointFrom.IdSuburb.GetValueOrDefault(0);
                    }
                }

                if (idAddressPointTo > 0)
                {
                    var addressPointTo = AddressPointHelper.GetAddressPoint(idAddressPointTo,
                        manifest.IdClient.GetValueOrDefault(0));
                    if (addressPointTo != null)
                    {
                        importDto.ReceiverAddress = addressPointTo.AddressPoint;
                        importDto.ReceiverAddress2 = addressPointTo.AddressPoint2;
                        if (addressPointTo.AddressPointName != string.Empty)
                        {
                            importDto.ReceiverName = addressPointTo.AddressPointName;
                        }

                        importDto.ConsignmentReceiverContact = addressPointTo.AddressPointLastContactName;
                        importDto.ConsignmentReceiverPhone = addressPointTo.AddressPointLastContactPhone;
                        importDto.ReceiverEmail = addressPointTo.AddressPointLastContactEmail;
                        importDto.ReceiverIdSuburb = addressPointTo.IdSuburb.GetValueOrDefault(0);
                    }
                }

                if (importDto == null)
                {
                    return 0;
                }

                // Every linehaul consignment is imported under the fixed customer name "Linehaul".
                importDto.CustomerName = "Linehaul";

                var manifestDto = new ConsignmentRowImportDto();
                manifestDto.Qty = 1;
                manifestDto.Description = conDescription == string.Empty ? "Unknown" : conDescription;
                manifestDto.Weight = 1;
                importDto.Rows.Add(manifestDto);
            }
            else if (manifest.ManifestType == ManifestType.Runsheet.ToInt())
            {
                // get zone/route from manifest created by user headport
                var idUserZone = new UserHelper().GetLoginUserHeadportIdZone(
                    manifest.ManifestCreatedIdUser.GetValueOrDefault(0),
                    manifest.IdClient.GetValueOrDefault(0));
                // The zone comes from the headport of the manifest's creator. When the creator has
                // none, the client's first headport is used, and when the client has none either,
                // the failure is logged and nothing is imported.
                if (idUserZone <= 0)
                {
                    // fall back to the client's first headport
                    var zoneCollection = ZoneHelper.GetClientHeadportCollection(
                        manifest.IdClient.GetValueOrDefault(0));
                    if (zoneCollection.Count > 0)
                    {
                        idUserZone = zoneCollection[0].IdZone;
                    }
                    else
                    {
                        new EventActionHelper().Add(idManifest, "Manifest",
                            EventActionType.ManifestFailedToLinkToConsignment,
                            "Failed to create link consignment: Driver must be assigned to a headport in their profile page");
                        return 0;
                    }
                }

                // The route name is used as both sender and receiver, and both address point
                // lookups use idUserZone, so sender and receiver resolve from the same zone's
                // address point.
                var routeName = ZoneHelper.GetZoneName(idUserZone, manifest.IdClient.GetValueOrDefault(0));
                var idAddressPoint =
                    ZoneHelper.GetZoneIdAddressPoint(manifest.IdClient.GetValueOrDefault(0), idUserZone);
                var idAddressPoint2 =
                    ZoneHelper.GetZoneIdAddressPoint(manifest.IdClient.GetValueOrDefault(0), idUserZone);

                importDto = new ConsignmentImportDto(timeCulture);
                importDto.Date = manifest.ManifestDate;
                if (manifest.ManifestDate.Date < DateTime.UtcNow.ConvertTimeFromUtc(timeCulture.UserTimeZone).Date)
                {
                    importDto.Date = DateTime.UtcNow.ConvertTimeFromUtc(timeCulture.UserTimeZone).Date;
                }

                importDto.Number = manifest.ManifestNumber;

                // The prefix is added only once, so a manifest number that already starts with
                // "RNXX" is kept as it is.
                if (!importDto.Number.StartsWith("RNXX"))
                {
                    importDto.Number = "RNXX" + importDto.Number;
                }

                var cNumber = DoesConsignmentAlreadyExist(idClient, importDto.Number, importDto.CustomerName,
                    importDto.Date, importDto.CustomerIdClient, string.Empty);
                var currentLetter = 'A';
                // The suffix base is the prefixed number, not the bare manifest number, so every
                // candidate keeps the prefix.
                var prefixedNumber = importDto.Number;
                while (cNumber > 0)
                {
                    // A clash on "RNXX123" next tries "RNXX123A", "RNXX123B" and so on.
                    importDto.Number = prefixedNumber + currentLetter;
                    currentLetter++;

                    cNumber = DoesConsignmentAlreadyExist(idClient, importDto.Number, importDto.CustomerName,
                        importDto.Date, importDto.CustomerIdClient, string.Empty);
                }

                importDto.SenderName = routeName;
                importDto.SenderIdSuburb = Consts.SuburbEmptyId;
                importDto.ReceiverName = routeName;
                importDto.ReceiverIdSuburb = Consts.SuburbEmptyId;

                if (idAddressPoint > 0)
                {
                    var addressPoint = AddressPointHelper.GetAddressPoint(idAddressPoint,
                        manifest.IdClient.GetValueOrDefault(0));
                    if (addressPoint != null)
                    {
                        importDto.SenderAddress = addressPoint.AddressPoint;
                        importDto.SenderAddress2 = addressPoint.AddressPoint2;
                        if (addressPoint.AddressPointName != string.Empty)
                        {
                            importDto.SenderName = addressPoint.AddressPointName;
                        }

                        importDto.ConsignmentSenderContact = addressPoint.AddressPointLastContactName;
                        importDto.ConsignmentSenderPhone = addressPoint.AddressPointLastContactPhone;
                        importDto.SenderEmail = addressPoint.AddressPointLastContactEmail;
                        importDto.SenderIdSuburb = addressPoint.IdSuburb.GetValueOrDefault(0);
                    }
                }

                if (idAddressPoint2 > 0)
                {
                    var addressPoint = AddressPointHelper.GetAddressPoint(idAddressPoint2,
                        manifest.IdClient.GetValueOrDefault(0));
                    if (addressPoint != null)
                    {
                        importDto.ReceiverAddress = addressPoint.AddressPoint;
                        importDto.ReceiverAddress2 = addressPoint.AddressPoint2;
                        if (addressPoint.AddressPointName != string.Empty)
                        {
                            importDto.ReceiverName = addressPoint.AddressPointName;
                        }

                        importDto.ConsignmentReceiverContact = addressPoint.AddressPointLastContactName;
                        importDto.ConsignmentReceiverPhone = addressPoint.AddressPointLastContactPhone;
                        importDto.ReceiverEmail = addressPoint.AddressPointLastContactEmail;
                        importDto.ReceiverIdSuburb = addressPoint.IdSuburb.GetValueOrDefault(0);
                    }
                }

                if (importDto == null)
                {
                    return 0;
                }

                // AutoAssignAgentEmployee gets the name of the agent client that the creator is
                // linked to, or the creator's user id as text when there is no such agent; when
                // there is no creator, it is left unset.
                importDto.CustomerName = Consts.RunsheetCustomerName;
                if (manifest.ManifestCreatedIdUser.GetValueOrDefault(0) > 0)
                {
                    var linkedAgent = UserHelper.GetAgentIdClientUserLinkedTo(
                        manifest.IdClient.GetValueOrDefault(0),
                        manifest.ManifestCreatedIdUser.GetValueOrDefault(0));
                    if (linkedAgent > 0)
                    {
                        importDto.AutoAssignAgentEmployee = new ClientHelper().GetClientName(linkedAgent);
                    }
                    else
                    {
                        importDto.AutoAssignAgentEmployee =
                            manifest.ManifestCreatedIdUser.GetValueOrDefault(0).ToString();
                    }
                }

                // find total hours
                var manifestDto = new ConsignmentRowImportDto();
                // The row quantity is the runsheet's total hours; a total of zero becomes 1, so
                // the row never has a zero quantity.
                var infoDto = ManifestHelper.GetManifestRunsheetTotalHours(manifest);
                manifestDto.QtyDecimal = infoDto.Hours;
                if (manifestDto.QtyDecimal == decimal.Zero)
                {
                    manifestDto.QtyDecimal = 1;
                }

                var vehicleTypeTag = string.Empty;
                var idAgent = UserHelper.GetAgentIdClientUserLinkedTo(manifest.IdClient.GetValueOrDefault(0),
                    manifest.ManifestCreatedIdUser.GetValueOrDefault(0));
                // For a creator linked to an agent, the vehicle tag is the tag of the manifest's
                // vehicle if the agent owns that vehicle; otherwise it is the tag of the agent's
                // first vehicle.
                if (idAgent > 0)
                {
                    var vehicleCollection =
                        VehicleHelper.GetVehicleOwnedByAgent(manifest.IdClient.GetValueOrDefault(0), idAgent);
                    if (vehicleCollection.Count > 0)
                    {
                        foreach (var v in vehicleCollection)
                        {
                            // The loop continues after a match, but every match reads the tag of
                            // manifest.IdVehicle, so the result is the same.
                            if (v.IdVehicleInfo == manifest.IdVehicle.GetValueOrDefault(0))
                            {
                                vehicleTypeTag =
                                    VehicleHelper.GetVehicleTypeTag(
                                        manifest.IdVehicle.GetValueOrDefault(0));
                            }
                        }

                        if (vehicleTypeTag == string.Empty)
                        {
                            // no matching vehicle on the manifest, use the agent's first vehicle
                            vehicleTypeTag = vehicleCollection[0].VehicleTypeTag;
                        }
                    }

                    // for this client, if pud or sdv, add an extra line for load hours
                    if (idClient == Consts.BelbeVelFreightIdClient)
                    {
                        // For this one client, agents whose uppercased data filter tag contains
                        // "-PUD-" or "-SDV-" get an extra loading row, but only when the
                        // consignment date is strictly after that tag's own cut-off date.
                        var clientDataFilter = new ClientHelper().GetClientDataFilterTag(idAgent).ToUpper();
                        if ((importDto.Date > new DateTime(2020, 2, 23) && clientDataFilter.Contains("-PUD-")) ||
                            (importDto.Date > new DateTime(2020, 6, 7) && clientDataFilter.Contains("-SDV-")))
                        {
                            // Loading hours default to 1.25. A van gets 1, a van floater gets 1.5,
                            // and a taut floater that is not a van gets 1.5. For example,
                            // "-SDV-VAN-FLOATER-" gives 1.5, and "-PUD-TAUT-" gives 1.25.
                            var loadHours = 1.25m;
                            if (clientDataFilter.Contains("-VAN-"))
                            {
                                loadHours = 1m;

                                if (clientDataFilter.Contains("-FLOATER-"))
                                {
                                    loadHours = 1.5m;
                                }
                            }
                            else if (clientDataFilter.Contains("-TAUT-") && clientDataFilter.Contains("-FLOATER-"))
                            {
                                loadHours = 1.5m;
                            }

                            // The loading row has weight 0 and is added before the main hours row.
                            var manifestLoadDto = new ConsignmentRowImportDto
                            {
                                QtyDecimal = loadHours,
                                Description = "Loading Hours" + (vehicleTypeTag == "" ? "" : " " + vehicleTypeTag),
                                Weight = 0
                            };
                            importDto.Rows.Add(manifestLoadDto);
                        }
                    }
                }

                // When no agent vehicle supplied a tag, the tag of the manifest's own vehicle is
                // used, if it has one.
                if (vehicleTypeTag == string.Empty)
                {
                    if (manifest.IdVehicle.GetValueOrDefault(0) > 0)
                    {
                        vehicleTypeTag = VehicleHelper.GetVehicleTypeTag(
                            manifest.IdVehicle.GetValueOrDefault(0));
                    }
                }

                // The leading space makes the description read "Hours" with no tag, or "Hours"
                // followed by the tag.
                if (vehicleTypeTag != string.Empty)
                {
                    vehicleTypeTag = " " + vehicleTypeTag;
                }

                manifestDto.Description = "Hours" + vehicleTypeTag;
                manifestDto.Weight = 1;
                importDto.Rows.Add(manifestDto);
            }

            if (importDto == null)
            {
                return 0;
            }

            // based on import, update codes
            var dlciObject = new DataLookupConsignmentImport();
            // This runs after every branch, so the customer name set by the branch decides the
            // customer codes that are resolved here.
            dlciObject.CheckCustomerName(idClient, importDto, 0);

            var validator = new DortaNix.Common.ImportFramework.Consignments.ValidateConsignmentImport();
            // Any validation error stops the link: the errors are joined with ", ", logged against
            // the manifest, and nothing is imported.
            validator.ValidateConsignmentManfiest(idClient, importDto);

            if (importDto.ValidationErrors.Count > 0)
            {
                var errorText = string.Empty;
                foreach (var error in importDto.ValidationErrors)
                {
                    errorText = errorText.AppendWithSeperator(error.ToString(), ", ");
                }

                new EventActionHelper().Add(idManifest, "Manifest", EventActionType.ManifestFailedToLinkToConsignment,
                    "Failed to link consignment: " + errorText);
                return 0;
            }

            var helper = new ConsignmentHelper();
            // Marks the new consignment as created by a manifest link; success is then detected by
            // the exact result string "Success".
            importDto.ConsignmentCreatedType = DortaNix.Common.Enumerator.ConsignmentCreatedType.ManifestLink;
            var result = helper.ImportConsignment(idClient, 0, importDto, false, 0);
            if (result.ResultDto.Result == "Success")
            {
                var consignment = new Consignment();
                // The new consignment is loaded in the client's database group, like the loads
                // above.
                consignment.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                // If the new consignment cannot be reloaded, its id is still returned, but neither
                // record gets the link fields.
                if (consignment.LoadByPrimaryKey(result.IdConsignment))
                {
                    // The link is written on both sides: the consignment gets the manifest id and
                    // the manifest type's enum name as its service type, and the manifest gets the
                    // consignment id. After both saves, the existing-link update runs.
                    consignment.LinkedIdManifest = idManifest;
                    consignment.ConsignmentServiceType = manifest.ManifestType.ToEnum<ManifestType>().ToString();
                    consignment.Save();

                    manifest.ManifestIdConsignmentLink = consignment.IdConsignment;
                    manifest.Save();

                    UpdateManifestConsignmentLink(idManifest, idClient);
                }
                
                return result.IdConsignment;
            }

            // A failed import is logged with its error code and extra notes, and the method
            // returns 0.
            new EventActionHelper().Add(idManifest, "Manifest", EventActionType.ManifestFailedToLinkToConsignment,
                "Failed to create link consignment: " + result.ResultDto.ErrorCode + "-" +
                result.ResultDto.ExtraErrorNotes);
            return 0;
        }

        /// <summary>
        /// Records the request under the system user.
        /// </summary>
        public static void ConsignmentExportCheckReq(Consignment con,
            ConsignmentExportCheckReqReason reqReason, string importRuleName)
        {
            ConsignmentExportCheckReq(con, reqReason, importRuleName, Consts.SystemIdUser);
        }

        /// <summary>
        /// The flag is always set, but the reason goes into the first empty slot of three. Only the
        /// first slot also records the time and the import rule name; slots two and three get just
        /// the reason and the user. When all three slots are full, the flag is set and the reason
        /// is dropped. A repeated reason takes another slot. Nothing is saved here, so the caller
        /// must save the consignment.
        /// </summary>
        public static void ConsignmentExportCheckReq(Consignment con,
            ConsignmentExportCheckReqReason reqReason, string importRuleName, long idUserChanged)
        {
            // A user id of 0 or less is recorded as the system user.
            if (idUserChanged <= 0)
            {
                idUserChanged = Consts.SystemIdUser;
            }

            con.ConsignmentExportCheckReq = true;

            if (con.ConsignmentExportCheckReqReason.GetValueOrDefault(0) <= 0)
            {
                con.ConsignmentExportCheckReqReason = reqReason.ToInt();
                con.ConsignmentExportCheckReqDateTime = DateTime.UtcNow;
                con.ConsignmentExportCheckTriggerFromImportRule = importRuleName;
                con.ConsignmentExportCheckReqIdUser = idUserChanged;
            }
            else if (con.ConsignmentExportCheckReqReason2.GetValueOrDefault(0) <= 0)
            {
                con.ConsignmentExportCheckReqReason2 = reqReason.ToInt();
                con.ConsignmentExportCheckReqIdUser2 = idUserChanged;
            }
            else if (con.ConsignmentExportCheckReqReason3.GetValueOrDefault(0) <= 0)
            {
                con.ConsignmentExportCheckReqReason3 = reqReason.ToInt();
                con.ConsignmentExportCheckReqIdUser3 = idUserChanged;
            }
        }

        /// <summary>
        /// Forwards to the five-argument overload, passing an empty string as the last argument.
        /// </summary>
        public static LookupConsignmentFromImportDataResultDto LookupConsignmentFromImportData(string uniqueId,
            string idConsignment, string number, long idClient)
        {
            return LookupConsignmentFromImportData(uniqueId, idConsignment, number, idClient, string.Empty);
            
        }
    }
}
