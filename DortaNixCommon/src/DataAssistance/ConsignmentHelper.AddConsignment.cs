/*
 * Imports one consignment record for a client, either creating a new consignment or folding the
 * incoming data into an existing one. AddConsignment first resolves the client, import rule and
 * customer, then picks a merge target: an open sub-consignment matched by number variants ends the
 * call early, while other imports use a forced target or an enabled sub-lookup entry that matches
 * a barcode. Fields from the import DTO are mapped onto the new or loaded entity, pickup,
 * numbering and agent-assignment rules run, and the entity is saved twice, with cutoff shifts,
 * authority-to-leave text, rows and pricing applied between the two saves. Afterwards it writes
 * additional services, immediate or delayed agent assignment, sub-lookup entries, manifests and
 * extra charges. When a taxi stop count above one is given, it creates one child consignment per
 * stop by calling AddConsignment again. The incoming DTO is mutated along the way, and any
 * exception is logged and reported as UnknownError.
 */
using System;
using BusinessObjects;
using DortaNix.Common.Tools;

namespace DortaNix.Common.DataAssistance
{
    public partial class ConsignmentHelper
    {
        /// <summary>
        /// Returns an ImportResultDto whose ErrorCode is set on early exits
        /// (IncorrectDortanixNumber, AlreadyExists, UnknownError). Its IdConsignment and
        /// ConsignmentCreated are filled on success, and also when an open sub-consignment is
        /// matched. A non-positive idClient or idImportRule asks the method to resolve that value
        /// from the DTO. The DTO is changed in place: Number, CustomerIdClient, PickupRequest,
        /// AutoAssignAgentEmployee, ConsignmentServiceType, VipConsignment,
        /// ConsignmentAuthToLeaveNote and row dimensions may all be rewritten. Callers should not
        /// reuse it as if unchanged. customerIdClientListIN is only read.
        /// </summary>
        public DortaNix.Common.Dto.ImportResultDto AddConsignment(long idClient, long idImportRule, DortaNix.Common.ImportFramework.Consignments.ConsignmentImportDto dto, System.Collections.Generic.List<long> customerIdClientListIN)
        {
            // Built up as the method runs and returned on every path. On success ErrorCode is
            // never assigned, so callers tell outcomes apart by ErrorCode together with
            // IdConsignment.
            DortaNix.Common.Dto.ImportResultDto importResultDto = new DortaNix.Common.Dto.ImportResultDto();
            // Private copy of the caller's customer id list. The customer resolved below is
            // appended to it before it is handed to SetConsignmentAddressPoint, and copying keeps
            // the caller's list unchanged. A null input list throws inside the try and surfaces as
            // UnknownError.
            System.Collections.Generic.List<long> list = new System.Collections.Generic.List<long>();

            try
            {
                foreach (long ix in customerIdClientListIN)
                {
                    list.Add(ix);
                }

                // A non-positive idClient means the caller did not supply the client, so it is
                // looked up from DortaNixNumber. An empty number, or a number that resolves to no
                // positive id, ends the import with IncorrectDortanixNumber before any consignment
                // data is read or written.
                if (idClient <= 0)
                {
                    if (dto.DortaNixNumber == string.Empty)
                    {
                        importResultDto.ResultDto.ErrorCode = DortaNix.Common.Enumerator.ConsignmentUploadResultErrorCodes.IncorrectDortanixNumber.ToInt();
                        return importResultDto;
                    }

                    idClient = new ClientHelper().GetIdClientFromDortaNix(dto.DortaNixNumber);
                    if (idClient <= 0)
                    {
                        importResultDto.ResultDto.ErrorCode = DortaNix.Common.Enumerator.ConsignmentUploadResultErrorCodes.IncorrectDortanixNumber.ToInt();
                        return importResultDto;
                    }
                }

                // The import rule is looked up by Mivorix code only when the caller passed no
                // positive id, so an explicit idImportRule always takes precedence over the code.
                // If the code resolves to nothing, the id stays non-positive and the
                // rule-dependent steps below are skipped.
                if (idImportRule <= 0 && dto.MivorixImportRuleCode != string.Empty)
                {
                    idImportRule = ImportRuleHelper.GetIdImportRuleGivenMivorixCode(idClient, dto.MivorixImportRuleCode);
                }

                string importRuleName = string.Empty;
                // With a known rule, a missing DTO customer is filled from the rule's customer and
                // the rule name is read. That name is passed to the ConsignmentExportCheckReq
                // calls below, except the redelivery one, which passes an empty name.
                if (idImportRule > 0)
                {
                    // check out if we only have the importrule and not the customerid
                    if (dto.CustomerIdClient <= 0)
                    {
                        dto.CustomerIdClient = ImportRuleHelper.GetCustomerIdClientFromImportRule(idClient, idImportRule);
                    }

                    importRuleName = ImportRuleHelper.GetImportNameFromImportRule(idClient, idImportRule);
                }

                // Only used to build isSubConsignment further down.
                bool fromMivorix = dto.MivorixImportRuleCode != string.Empty;

                // Snapshot of customer id and name taken after the rule fill-in. Numbering, VIP,
                // customer linking, service level, duplicate-pickup checks and customer
                // notification all read these locals rather than the DTO.
                long customerIdClient = dto.CustomerIdClient; // preserved customer id
                string customerName = dto.CustomerName; // preserved customer name

                bool newAutoNumberNeedsAutoAssignment = false;
                // A missing number is generated from the client's sequence for this customer,
                // using any prefix override from LookForDefaultPrefixOverride. The flag records
                // that the number is system-made, which later lets it be replaced by a number from
                // an assigned agent's sequence. An imported number is never replaced that way.
                if (dto.Number == null || dto.Number == string.Empty)
                {
                    newAutoNumberNeedsAutoAssignment = true;
                    var clientHelper = new ClientHelper();
                    dto.Number = clientHelper.NextConsignmentNumber(idClient, customerIdClient, 0, LookForDefaultPrefixOverride(idClient, dto));
                }

                importResultDto.IdClient = idClient;

                // Zero means a fresh consignment is created, and a positive value is the id of an
                // existing consignment that this import updates instead. The sub-consignment
                // branch never sets it, so any sub-consignment that reaches the creation code is
                // always new.
                long idConsignmentMergeTo = 0;

                // Consignment exists?
                // Sub consignment section
                if (dto.ConsignmentIsSubConsignment)
                {
                    // Find matching consignment via possible numbers
                    var sh = new ScanEventHelper();
                    // Sub-consignment imports first try every number variant produced by
                    // GetPossibleConsignmentNumbers. A variant matches an existing consignment of
                    // this client that is dated within the last 7 days and whose status is not one
                    // of the five listed finished or cancelled statuses. The first match ends the
                    // import without applying the DTO's fields. When no variant matches, the
                    // import continues and creates a new sub-consignment.
                    var r = sh.GetPossibleConsignmentNumbers(idClient, dto.Number);

                    foreach (var p in r.consignmentNumberList)
                    {
                        var qdUpdate = new ConsignmentQuery();
                        qdUpdate.ReadWriteDb();
                        // Pinned to the read-write database and the client's assigned database
                        // group, the same group that the later consignment loads and saves are
                        // pinned to.
                        qdUpdate.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                        qdUpdate.Where(qdUpdate.IdClient.Equal(idClient), qdUpdate.ConsignmentNumber.Equal(p),
                            qdUpdate.ConsignmentDate.GreaterThan(DateTime.UtcNow.AddDays(-7)),
                            qdUpdate.ConsignmentStatus.NotIn(
                                DortaNix.Common.Enumerator.ConsignmentStatus.PendingDeliveredSent.ToString(),
                                DortaNix.Common.Enumerator.ConsignmentStatus.Completed.ToString(),
                                DortaNix.Common.Enumerator.ConsignmentStatus.Delivered.ToString(),
                                DortaNix.Common.Enumerator.ConsignmentStatus.Cancelled.ToString(),
                                DortaNix.Common.Enumerator.ConsignmentStatus.CancelledWithdrawn.ToString()));

                        if (qdUpdate.GetRecordCount() > 0)
                        {
                            var consignments = new ConsignmentCollection();
                            consignments.Load(qdUpdate);
                            if (consignments.Count > 0)
                            {
                                // When an agent is named, the matched consignment is assigned only
                                // if the DTO's pickup intent agrees with its IsPickupRequest flag.
                                // Pickup text counts as a request when it is non-blank and does
                                // not start with n, d or f in any case, so "Yes" or "Y" is a
                                // pickup and "No", "False" or blank is not. The two tests are
                                // complementary, so at most one AssignAgentEmployee call is made.
                                if (dto.AutoAssignAgentEmployee != null && dto.AutoAssignAgentEmployee != string.Empty)
                                {
                                    if (dto.PickupRequest != null && dto.PickupRequest.Trim() != string.Empty && !dto.PickupRequest.ToLower().StartsWith("n") && !dto.PickupRequest.ToLower().StartsWith("d") && !dto.PickupRequest.ToLower().StartsWith("f"))
                                    {
                                        if (consignments[0].IsPickupRequest.GetValueOrDefault(false))
                                        {
                                            AssignAgentEmployee(idClient, dto.AutoAssignAgentEmployee, consignments[0].IdConsignment, DortaNix.Common.Enumerator.AssignConsignmentToUserAction.ForcedOnCreation);
                                        }
                                    }

                                    if (dto.PickupRequest == null || dto.PickupRequest.Trim() == string.Empty || dto.PickupRequest.ToLower().StartsWith("n") || dto.PickupRequest.ToLower().StartsWith("d") || dto.PickupRequest.ToLower().StartsWith("f"))
                                    {
                                        if (!consignments[0].IsPickupRequest.GetValueOrDefault(false))
                                        {
                                            AssignAgentEmployee(idClient, dto.AutoAssignAgentEmployee, consignments[0].IdConsignment, DortaNix.Common.Enumerator.AssignConsignmentToUserAction.ForcedOnCreation);
                                        }

                                    }
                                }

                                // The existing consignment is reported as the result with no error
                                // code, and none of the DTO's field values are applied to it.
                                importResultDto.IdConsignment = consignments[0].IdConsignment;
                                importResultDto.ConsignmentCreated = consignments[0];
                                return importResultDto;
                            }
                        }
                    }
                    // end of sub-consignment section
                }
                else
                {
                    // A caller-forced merge target is taken first. A barcode match found below
                    // overwrites it with the consignment of the newest matching lookup entry.
                    if (dto.ForceIdConsignmentMergeTo > 0)
                    {
                        idConsignmentMergeTo = dto.ForceIdConsignmentMergeTo;
                    }

                    // See if barcodes match

                    var cnList = new System.Collections.Generic.List<string>();
                    // Candidate numbers are the DTO number plus each distinct non-empty Barcode
                    // and AlternateBarcode of every item, in first-seen order. Duplicates are
                    // dropped.
                    if (dto.Number != null && dto.Number != string.Empty)
                    {
                        cnList.Add(dto.Number);
                    }
                    foreach (DortaNix.Common.ImportFramework.Consignments.ConsignmentRowImportDto row in dto.Rows)
                    {
                        foreach (DortaNix.Common.ImportFramework.Consignments.ConsignmentItemImportDto item in row.Items)
                        {
                            if (item.Barcode != null && item.Barcode != string.Empty && !cnList.Contains(item.Barcode))
                            {
                                cnList.Add(item.Barcode);
                            }

                            if (item.AlternateBarcode != null && item.AlternateBarcode != string.Empty && !cnList.Contains(item.AlternateBarcode))
                            {
                                cnList.Add(item.AlternateBarcode);
                            }
                        }
                    }

                    // Barcode matching runs only for 1 to 99 candidates. For example, a number
                    // plus 120 distinct item barcodes gives 121 candidates, so the lookup is
                    // skipped and, unless a target was forced, a new consignment is created.
                    if (cnList.Count > 0 && cnList.Count < 100)
                    {
                        // check consignments with the value of the possible consignment number field is set to value of the barcode
                        var qdUpdate = new ConsignmentSubLookupQuery();
                        qdUpdate.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                        qdUpdate.ReadOnlyForceDb();
                        // Only enabled lookup entries created in the six months before the DTO's
                        // date count, so the window follows the imported date rather than the
                        // current time. Such entries are written by the sub-consignment step near
                        // the end of this method and disabled again after a merge.
                        qdUpdate.Where(qdUpdate.IdClient.Equal(idClient), qdUpdate.ConsignmentPossibleNumber.In(cnList.ToArray()), qdUpdate.ConsignmentSubLookupCreatedDate.GreaterThan(dto.Date.AddMonths(-6)), qdUpdate.ConsignmentSubLookupEnabled.Equal(true));
                        if (qdUpdate.GetRecordCount() > 0)
                        {
                            // Ordered by descending lookup id, so when several sub-consignments
                            // share a barcode, the most recently registered one becomes the
                            // target.
                            qdUpdate.OrderBy(qdUpdate.IdConsignmentSubLookup.Descending);
                            var consignments = new ConsignmentSubLookupCollection();
                            consignments.Load(qdUpdate);
                            if (consignments.Count > 0)
                            {
                                // A lookup entry without a consignment id gives 0, which leaves
                                // the import as a new consignment.
                                idConsignmentMergeTo = consignments[0].IdConsignment.GetValueOrDefault(0);
                            }
                        }
                    }



                }
                // normal/int/dortanix consignment - continue creation details

                Consignment olderParentConsignment = null;
                // The target must load and, unless the DTO carries a forced merge id, must still
                // be flagged as a sub-consignment; otherwise the merge is dropped. After this
                // block olderParentConsignment is non-null exactly when idConsignmentMergeTo is
                // positive, and later steps test either one interchangeably.
                if (idConsignmentMergeTo > 0)
                {
                    olderParentConsignment = new Consignment();
                    olderParentConsignment.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                    if (olderParentConsignment.LoadByPrimaryKey(idConsignmentMergeTo))
                    {
                        if (dto.ForceIdConsignmentMergeTo == 0) // if we are forcing a manual merge on an existing consignment then we don't need to check this
                        {
                            if (!olderParentConsignment.ConsignmentIsSubconsignment.GetValueOrDefault(false))
                            {
                                idConsignmentMergeTo = 0;
                            }
                        }
                    }
                    else
                    {
                        idConsignmentMergeTo = 0;
                    }

                    if (idConsignmentMergeTo <= 0)
                    {
                        olderParentConsignment = null;
                    }
                }

                var consignmentToSave = new Consignment();
                if (olderParentConsignment != null)
                {
                    // On a merge, the loaded record itself is edited and saved. Every field
                    // assignment below overwrites the existing consignment unless its own guard
                    // keeps the old value.
                    consignmentToSave = olderParentConsignment;

                    // lets set a flag if the consignment has changed from data change - for GP to know and re-export the consignment as required
                    ConsignmentExportCheckReq(consignmentToSave, DortaNix.Common.Enumerator.ConsignmentExportCheckReqReason.BaseDataChange, importRuleName);

                    // A cancelled or withdrawn target is revived to Created. Otherwise, a rule
                    // import into a target that is not a sub-consignment can stop here with
                    // AlreadyExists when the rule's format settings ask to ignore existing
                    // consignments. Because non-forced targets must be sub-consignments, this only
                    // applies to forced merges, and the return happens before this method saves
                    // anything.
                    if (consignmentToSave.ConsignmentStatus == DortaNix.Common.Enumerator.ConsignmentStatus.Cancelled.ToString() || consignmentToSave.ConsignmentStatus == DortaNix.Common.Enumerator.ConsignmentStatus.CancelledWithdrawn.ToString())
                    {
                        consignmentToSave.ConsignmentStatus = DortaNix.Common.Enumerator.ConsignmentStatus.Created.ToString();
                    }
                    else
                    {
                        // if we're doing an import rule merge
                        if (idImportRule > 0 && consignmentToSave.ConsignmentIsSubconsignment.GetValueOrDefault(false) == false)
                        {
                            ImportRule importRule = new ImportRule();
                            if (importRule.LoadByPrimaryKey(idImportRule))
                            {
                                // ImportAdditionalSettings1 holds the rule's format settings in
                                // serialized form. A null result is treated as having no such
                                // setting.
                                DortaNix.Common.Dto.ImportRuleFormatRulesDto formatRules = StringExtensions.Deserialize<DortaNix.Common.Dto.ImportRuleFormatRulesDto>(importRule.ImportAdditionalSettings1);
                                if (formatRules != null && formatRules.IgnoreImportIfAlreadyExists)
                                {
                                    importResultDto.ResultDto.ErrorCode = DortaNix.Common.Enumerator.ConsignmentUploadResultErrorCodes.AlreadyExists.ToInt();
                                    return importResultDto;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A new consignment takes the imported date, is flagged for export as
                    // ConsignmentCreated, keeps the offered-price text and records the import
                    // rule. A merged consignment keeps its original date and rule.
                    consignmentToSave.ConsignmentDate = dto.Date;

                    // Flag for potential export checks
                    ConsignmentExportCheckReq(consignmentToSave, DortaNix.Common.Enumerator.ConsignmentExportCheckReqReason.ConsignmentCreated, importRuleName);

                    // Customer direct tariff
                    consignmentToSave.ConsignmentPriceOfferedOnCreationDto = dto.PriceOfferedDtoString;
                    if (idImportRule > 0)
                    {
                        consignmentToSave.ConsignmentIdImportRule = idImportRule;
                    }
                }

                // A merge only counts as a sub-consignment merge when the row came through an
                // Mivorix rule code. This flag decides whether existing customer and pickup
                // instruction values survive the merge.
                var isSubConsignment = fromMivorix && idConsignmentMergeTo > 0;
                // TV-INT SPECIFIC EXCEPTION
                if (idImportRule == 18599)
                {
                    // For import rule 18599 only merges are handled. Without a merge target, the
                    // method returns with no consignment id and no error code. With a target, it
                    // copies just the two main addresses, refreshes address points, saves and
                    // returns, skipping all other field mapping, pickup, pricing and assignment
                    // steps.
                    if (olderParentConsignment == null)
                    {
                        return importResultDto;
                    }

                    consignmentToSave.ReceiverAddress = dto.ReceiverAddress;
                    consignmentToSave.SenderAddress = dto.SenderAddress;
                    SetConsignmentAddressPoint(idClient, consignmentToSave, list, dto.SenderAutoCompleteAddressUpdateOnly, dto.ReceiverAutoCompleteAddressUpdateOnly);

                    consignmentToSave.Save();

                    importResultDto.IdConsignment = consignmentToSave.IdConsignment;
                    importResultDto.ConsignmentCreated = consignmentToSave;

                    return importResultDto;
                }
                // END TV-INT SPECIFIC EXCEPTION

                if (dto.ConsignmentOverrideCustomerEmail != null && dto.ConsignmentOverrideCustomerEmail.Trim() != string.Empty)
                {
                    // The override email and third-party charge code are trimmed and written only
                    // when non-blank, so a merge keeps the existing values when the import leaves
                    // them out.
                    consignmentToSave.ConsignmentOverrideCustomerEmail = dto.ConsignmentOverrideCustomerEmail.Trim();
                }

                if (dto.ConsignmentThirdPartyChargeCode != null && dto.ConsignmentThirdPartyChargeCode.Trim() != string.Empty)
                {
                    consignmentToSave.ConsignmentThirdPartyChargeCode = dto.ConsignmentThirdPartyChargeCode.Trim();
                }

                consignmentToSave.IdClient = idClient;
                consignmentToSave.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());

                // Set period dates
                if (dto.ConsignExpectedDeliveryDate > DateTime.UtcNow.AddDays(1))
                {
                    // An imported expected delivery date counts only when it is more than a day
                    // ahead of now. For example, at 10:00 UTC a date tomorrow at 09:00 is ignored
                    // while one tomorrow at 11:00 is kept. A kept date also sets the minimum to
                    // the same value, marks the transit text as third-party provided and flags the
                    // date as set by import.
                    consignmentToSave.ConsignExpectedDeliveryDate = dto.ConsignExpectedDeliveryDate;
                    consignmentToSave.ConsignExpectedDeliveryDateMin = dto.ConsignExpectedDeliveryDate;
                    consignmentToSave.ConsignmentTransitTimeText = DortaNix.Common.Enumerator.ConsignmentTransitTimeTextSystemIssues.ThirdPartyProvided.ToDisplayName();
                    consignmentToSave.ConsignExpectedDeliveryDateSetViaImport = true; // important for getting the correct back tracking when delivery scan occurs
                }

                if (dto.ConsignExpectedFirstScanDate > DateTime.UtcNow)
                {
                    // An expected first-scan date is kept only when it lies in the future; unlike
                    // the delivery date, there is no one-day margin.
                    consignmentToSave.ConsignExpectedFirstScanDate = dto.ConsignExpectedFirstScanDate;
                    consignmentToSave.ConsignExpectedFirstScanDateSetViaImport = true; // important for getting the correct back tracking when delivery scan occurs

                }

                if (dto.ConsignmentDeliveryCloseTime != DateTime.MinValue)
                {
                    // DateTime.MinValue marks an absent time in the DTO. Each of these four
                    // windows is written only when supplied, and a merge otherwise keeps its
                    // existing value.
                    consignmentToSave.ConsignmentDeliveryCloseTime = dto.ConsignmentDeliveryCloseTime;
                }

                if (dto.ConsignmentPickupCloseTime != DateTime.MinValue)
                {
                    consignmentToSave.ConsignmentPickupCloseTime = dto.ConsignmentPickupCloseTime;
                }

                if (dto.ConsignmentBookingDateTimeTo != DateTime.MinValue)
                {
                    consignmentToSave.ConsignmentBookingDateTimeTo = dto.ConsignmentBookingDateTimeTo;
                }

                if (dto.ConsignmentPickupBookingTimeTo != DateTime.MinValue)
                {
                    consignmentToSave.ConsignmentPickupBookingTimeTo = dto.ConsignmentPickupBookingTimeTo;
                }

                // Numbers are stored trimmed and upper-cased, and a null number becomes empty.
                // DoesConsignmentAlreadyExist is queried with this stored form below, and it can
                // still be replaced by an agent-prefixed number before the first save.
                consignmentToSave.ConsignmentNumber = dto.Number == null ? "" : dto.Number.Trim().ToUpper();
                // Main address and name fields are overwritten unconditionally, even with empty
                // values. The second address lines are written only when the DTO has one.
                consignmentToSave.ReceiverAddress = dto.ReceiverAddress;

                if (dto.ReceiverAddress2 != null && dto.ReceiverAddress2 != string.Empty)
                {
                    consignmentToSave.ReceiverAddress2 = dto.ReceiverAddress2;
                }

                consignmentToSave.ReceiverName = dto.ReceiverName;
                // sender
                consignmentToSave.SenderAddress = dto.SenderAddress;
                if (dto.SenderAddress2 != null && dto.SenderAddress2 != string.Empty)
                {
                    consignmentToSave.SenderAddress2 = dto.SenderAddress2;
                }

                // Suburb ids are copied for new consignments and for merges under any rule other
                // than 187. A merge under rule 187 keeps the target's suburbs.
                if ((olderParentConsignment == null) || (idImportRule != 187))
                {
                    consignmentToSave.ReceiverIdSuburb = dto.ReceiverIdSuburb;
                    consignmentToSave.SenderIdSuburb = dto.SenderIdSuburb;
                }

                consignmentToSave.SenderName = dto.SenderName;
                // The residential text for each end is turned into a location type by
                // AddressPointHelper and stored as its integer value.
                consignmentToSave.ConsignmentSenderLocationType = AddressPointHelper.ConvertResidentialStringToLocationType(dto.ConsignmentSenderIsResidential).ToInt();
                consignmentToSave.ConsignmentReceiverLocationType = AddressPointHelper.ConvertResidentialStringToLocationType(dto.ConsignmentReceiverIsResidential).ToInt();

                // onforward
                consignmentToSave.OnforwardName = dto.OnforwardName;
                consignmentToSave.OnforwardAddress1 = dto.OnforwardAddress1;
                consignmentToSave.OnforwardAddress2 = dto.OnforwardAddress2;
                // The onforward suburb is replaced only by a positive id, while the other
                // onforward fields are overwritten even when empty.
                if (dto.OnforwardIdSuburb > 0)
                {
                    consignmentToSave.OnforwardIdSuburb = dto.OnforwardIdSuburb;
                }

                consignmentToSave.OnforwardContactPhone = dto.OnforwardContactPhone;
                consignmentToSave.OnforwardContactEmail = dto.OnforwardContactEmail;
                consignmentToSave.OnforwardContactName = dto.OnforwardContactName;

                // references
                if (dto.ReceiverReference != null && dto.ReceiverReference != string.Empty)
                {
                    // From here, references, emails, special instructions, contacts, phones and
                    // dangerous-goods notes follow one rule: only non-empty DTO values are
                    // written, so blanks never clear a merged consignment's data.
                    consignmentToSave.ReceiverReference = dto.ReceiverReference;
                }

                if (dto.SenderReference != null && dto.SenderReference != string.Empty)
                {
                    consignmentToSave.SenderReference = dto.SenderReference;
                }

                // contact details
                if (dto.SenderEmail != null && dto.SenderEmail != string.Empty)
                {
                    consignmentToSave.ConsignmentSenderEmail = dto.SenderEmail;
                }

                if (dto.ReceiverEmail != null && dto.ReceiverEmail != string.Empty)
                {
                    consignmentToSave.ConsignmentReceiverEmail = dto.ReceiverEmail;
                }

                if (dto.SpecialInstructions != null && dto.SpecialInstructions != string.Empty)
                {
                    consignmentToSave.SpecialInstructions = dto.SpecialInstructions;
                }

                if (dto.UniqueId != null && dto.UniqueId != string.Empty && consignmentToSave.ConsignmentRemoteUniqueId == string.Empty)
                {
                    // A plain UniqueId only fills an empty remote id, so a merged consignment
                    // keeps the first id it received. NewUniqueId replaces it unconditionally, and
                    // when both are sent NewUniqueId wins because it is applied second.
                    consignmentToSave.ConsignmentRemoteUniqueId = dto.UniqueId;
                }

                if (dto.NewUniqueId != null && dto.NewUniqueId != string.Empty)
                {
                    consignmentToSave.ConsignmentRemoteUniqueId = dto.NewUniqueId;
                }

                if (dto.ConsignmentSenderContact != null && dto.ConsignmentSenderContact != string.Empty)
                {
                    consignmentToSave.ConsignmentSenderContact = dto.ConsignmentSenderContact;
                }

                if (dto.ConsignmentSenderPhone != null && dto.ConsignmentSenderPhone != string.Empty)
                {
                    consignmentToSave.ConsignmentSenderPhone = dto.ConsignmentSenderPhone;
                }

                if (dto.ConsignmentReceiverContact != null && dto.ConsignmentReceiverContact != string.Empty)
                {
                    consignmentToSave.ConsignmentReceiverContact = dto.ConsignmentReceiverContact;
                }

                if (dto.ConsignmentReceiverPhone != null && dto.ConsignmentReceiverPhone != string.Empty)
                {
                    consignmentToSave.ConsignmentReceiverPhone = dto.ConsignmentReceiverPhone;
                }

                if (dto.DangerousGoodsNotes != null && dto.DangerousGoodsNotes != string.Empty)
                {
                    consignmentToSave.ConsignmentDangerousGoodsNote = dto.DangerousGoodsNotes;
                }

                // Settings are read with the client id in both positions, giving the client's own
                // setup. Customer-specific settings are fetched separately for the manifest pickup
                // ready time further down.
                var clientSetupSettings = ClientHelper.GetClientSetupSettings(idClient, idClient);

                // An empty length unit falls back to the client default, and CheckItemUnits sees
                // the rows before any conversion. If the chosen unit differs from the default,
                // every row's length, width and height are converted into the default unit, and
                // the consignment is then stored with the default unit.
                consignmentToSave.ConsignmentLengthUnitOfMeasure = dto.ConsignmentLengthUom == string.Empty ? clientSetupSettings.DefaultLengthUom.ToString() : dto.ConsignmentLengthUom;
                CheckItemUnits(dto.Rows, consignmentToSave.ConsignmentLengthUnitOfMeasure, clientSetupSettings);

                if (consignmentToSave.ConsignmentLengthUnitOfMeasure != clientSetupSettings.DefaultLengthUom.ToString())
                {
                    foreach (DortaNix.Common.ImportFramework.Consignments.ConsignmentRowImportDto row in dto.Rows)
                    {
                        row.Length = UomConvertor.ConvertLength(row.Length, consignmentToSave.ConsignmentLengthUnitOfMeasure, clientSetupSettings.DefaultLengthUom);
                        row.Width = UomConvertor.ConvertLength(row.Width, consignmentToSave.ConsignmentLengthUnitOfMeasure, clientSetupSettings.DefaultLengthUom);
                        row.Height = UomConvertor.ConvertLength(row.Height, consignmentToSave.ConsignmentLengthUnitOfMeasure, clientSetupSettings.DefaultLengthUom);
                    }

                    consignmentToSave.ConsignmentLengthUnitOfMeasure = clientSetupSettings.DefaultLengthUom.ToString();
                }

                // Because && binds tighter than ||, pickup instructions are written on every
                // import except a sub-consignment merge, where only a non-empty value replaces the
                // existing text. On a new consignment or an ordinary merge, a blank DTO value
                // therefore clears the field.
                if (!isSubConsignment || dto.ConsignmentPickupSpecialInstructions != null && dto.ConsignmentPickupSpecialInstructions != string.Empty)
                {
                    consignmentToSave.PickupSpecialInstructions = dto.ConsignmentPickupSpecialInstructions;
                }

                if (dto.ConsignmentBookingDateTime > DateTime.Today.AddYears(-1) || dto.ConsignmentBookingDateTime.Year == 1999 || dto.ConsignmentBookingDateTime.Year == 2000)
                {
                    // Booking and pickup booking times are taken when later than one year before
                    // today, or when they fall in either of the two listed years. Any other year,
                    // including the DateTime default, leaves the field as it was.
                    consignmentToSave.ConsignmentBookingDateTime = dto.ConsignmentBookingDateTime;
                }

                if (dto.ConsignmentPickupBookingTime > DateTime.Today.AddYears(-1) || dto.ConsignmentPickupBookingTime.Year == 1999 || dto.ConsignmentPickupBookingTime.Year == 2000)
                {
                    consignmentToSave.ConsignmentPickupBookingTime = dto.ConsignmentPickupBookingTime;
                }

                if (dto.ConsignmentBookingReference != null && dto.ConsignmentBookingReference != string.Empty)
                {
                    consignmentToSave.ConsignmentBookingReference = dto.ConsignmentBookingReference;
                }

                if (dto.ConsignmentPickupBookingReference != null && dto.ConsignmentPickupBookingReference != string.Empty)
                {
                    consignmentToSave.ConsignmentPickupBookingReference = dto.ConsignmentPickupBookingReference;
                }

                if (dto.ConsignmentOtherReferences != null && dto.ConsignmentOtherReferences != string.Empty)
                {
                    consignmentToSave.ConsignmentOtherReferences = dto.ConsignmentOtherReferences;
                }

                if (dto.ConsignmentOtherReferences2 != null && dto.ConsignmentOtherReferences2 != string.Empty)
                {
                    consignmentToSave.ConsignmentOtherReferences2 = dto.ConsignmentOtherReferences2;
                }

                consignmentToSave.ConsignmentTotalWeightOverride = dto.ConsignmentTotalWeightOverride.ToString().ToInt();

                // A customer on the client's VIP list forces the VIP text to "y". The text counts
                // as VIP when it starts with y or t in any case, and this code only ever sets the
                // flag to true, never to false.
                if (customerIdClient > 0)
                {
                    if (ClientHelper.GetCustomerVipList(idClient).Contains(customerIdClient))
                    {
                        dto.VipConsignment = "y";
                    }
                }

                if (dto.VipConsignment != null && dto.VipConsignment != string.Empty)
                {
                    if (dto.VipConsignment.ToLower().StartsWith("y") || dto.VipConsignment.ToLower().StartsWith("t"))
                    {
                        consignmentToSave.ConsignmentVip = true;
                    }
                }

                if (dto.ConsignmentApiImportTag != string.Empty && consignmentToSave.ConsignmentApiImportTag == string.Empty)
                {
                    // The API import tag is written only while the consignment has none, so on
                    // merges the first recorded tag stays.
                    consignmentToSave.ConsignmentApiImportTag = dto.ConsignmentApiImportTag;
                }

                //aka CustomerName is used from multiple dll's, some newer dll's might not send through dto.CustomerName, so fall back when revert - revert value is code/short name of customer
                if (olderParentConsignment == null || consignmentToSave.CustomerName == string.Empty)
                {
                    // The customer name is set on new consignments, and on merges only when the
                    // target has none. CustomerIdentifier is preferred, and the captured customer
                    // name is the fallback when the identifier is empty.
                    consignmentToSave.CustomerName = dto.CustomerIdentifier == string.Empty ? customerName : dto.CustomerIdentifier;
                }

                if (customerIdClient > 0)
                {
                    // The resolved customer is stored unless this is a sub-consignment merge whose
                    // target already has a positive customer. The customer link is activated for
                    // every creation type except DortanixAgent and DortanixCustomer. The customer
                    // id also joins the list given to SetConsignmentAddressPoint.
                    if (isSubConsignment == false || consignmentToSave.ConsignCustomerIdClient == null || consignmentToSave.ConsignCustomerIdClient <= 0)
                    {
                        consignmentToSave.ConsignCustomerIdClient = customerIdClient;
                    }

                    if (dto.ConsignmentCreatedType != DortaNix.Common.Enumerator.ConsignmentCreatedType.DortanixAgent && dto.ConsignmentCreatedType != DortaNix.Common.Enumerator.ConsignmentCreatedType.DortanixCustomer)
                    {
                        ClientHelper.ActiveDortanixCustomerLink(idClient, customerIdClient);
                    }

                    if (!list.Contains(customerIdClient))
                    {
                        list.Add(customerIdClient);
                    }
                }

                if (idConsignmentMergeTo == 0)
                {
                    // A new consignment gets the customer's default service level when none was
                    // imported, and the imported name is then mapped to the client's service type
                    // name. Runsheet imports, recognised by customer name, start as Completed; all
                    // others start as Created and pending auto-assignment.
                    if (dto.ConsignmentServiceType == null || dto.ConsignmentServiceType.Trim() == string.Empty)
                    {
                        dto.ConsignmentServiceType = ConsignmentServiceTypeHelper.GetDefaultConsignmentServiceLevel(idClient, customerIdClient);
                    }
                    consignmentToSave.ConsignmentServiceType = ConsignmentServiceTypeHelper.GetConsignmentServiceTypeNameFromImportName(idClient, dto.ConsignmentServiceType); // so importers don't have to match our service types exactly.
                    consignmentToSave.ConsignmentStatus = DortaNix.Common.Enumerator.ConsignmentStatus.Created.ToString();
                    if (dto.CustomerName == Consts.RunsheetCustomerName)
                    {
                        consignmentToSave.ConsignmentStatus = DortaNix.Common.Enumerator.ConsignmentStatus.Completed.ToString(); // runsheets are imported as completed already - The status of runsheet consignments is completed, bcos they should be captured straight away and delivery statuses are removed.
                    }
                    consignmentToSave.ConsignmentSubStatus = string.Empty;
                    consignmentToSave.ConsignmentServiceStatus = DortaNix.Common.Enumerator.ConsignmentServiceStatus.PendingAutoAssignment.ToInt();
                    consignmentToSave.ConsignmentCreatedIdUser = DortaNix.Common.Dto.UserSecurityDto.GetCurrentUser().IdUser;
                    consignmentToSave.ConsignmentCreatedBy = string.Empty;
                    consignmentToSave.ConsignmentCreatedDate = DateTime.UtcNow;
                    consignmentToSave.ConsignmentCreatedType = EnumExtensions.ToInt(dto.ConsignmentCreatedType);
                    consignmentToSave.ConsignmentExportCheckReqReason = EnumExtensions.ToInt(DortaNix.Common.Enumerator.ConsignmentExportCheckReqReason.ConsignmentCreated);

                    // The duplicate check runs before anything is saved, using the normalized
                    // number, customer, date and remote unique id. A hit refreshes that
                    // consignment's barcodes through UpdateConsignmentBarcodes and returns
                    // AlreadyExists together with its id.
                    long idConsignmentExisting = DoesConsignmentAlreadyExist(idClient, consignmentToSave.ConsignmentNumber, dto.CustomerName, dto.Date, customerIdClient, consignmentToSave.ConsignmentRemoteUniqueId);
                    if (idConsignmentExisting > 0)
                    {
                        UpdateConsignmentBarcodes(idConsignmentExisting, dto.Rows, idClient);
                        importResultDto.IdConsignment = idConsignmentExisting;
                        importResultDto.ResultDto.ErrorCode = DortaNix.Common.Enumerator.ConsignmentUploadResultErrorCodes.AlreadyExists.ToInt();
                        return importResultDto;
                    }
                }
                else // We ignore the passed consignment service type when co-loading
                {
                    // On a merge, the imported service type replaces the existing one only when it
                    // maps to a non-empty service type name. Status and creation details are left
                    // as they were.
                    if (dto.ConsignmentServiceType != null && dto.ConsignmentServiceType != string.Empty)
                    {
                        string consignmentServiceType = ConsignmentServiceTypeHelper.GetConsignmentServiceTypeNameFromImportName(idClient, dto.ConsignmentServiceType); // so importers don't have to match our service types exactly.
                        if (consignmentServiceType != string.Empty)
                        {
                            consignmentToSave.ConsignmentServiceType = consignmentServiceType;
                        }
                    }
                }

                // Sub-consignments are only flagged here and skip address point resolution. Every
                // other import refreshes address points using the extended customer list.
                if (dto.ConsignmentIsSubConsignment)
                {
                    consignmentToSave.ConsignmentIsSubconsignment = true;
                }
                else
                {
                    SetConsignmentAddressPoint(idClient, consignmentToSave, list, dto.SenderAutoCompleteAddressUpdateOnly, dto.ReceiverAutoCompleteAddressUpdateOnly);
                }

                if (dto.IsPointToPoint != null && dto.IsPointToPoint != string.Empty)
                {
                    // Point-to-point text starting with y or t sets the flag. Any other text
                    // leaves it unchanged rather than clearing it.
                    if (dto.IsPointToPoint.ToLower().StartsWith("y") || dto.IsPointToPoint.ToLower().StartsWith("t"))
                    {
                        consignmentToSave.ConsignmentIsPointToPoint = true;
                    }
                }
                ResetAllZoneTypes(consignmentToSave);

                // Holds the id of an existing same-day pickup found by PickupExists. A positive
                // value demotes this consignment from being a pickup and, after the first save,
                // adds a linking note through PickupExistsNote.
                long resultDto = 0;
                if (idConsignmentMergeTo == 0)
                {
                    // Applies to new consignments only. Here, pickup text starting with 0 also
                    // means no, in addition to blank text or text starting with n, d or f, and an
                    // accepted value is normalised to "y". The duplicate-pickup check runs only
                    // for records that are not manifest linked, have a known sender address point,
                    // and belong to a client that disallows duplicate same-day pickups.
                    if (dto.PickupRequest != null && dto.PickupRequest.Trim() != string.Empty
                        && !dto.PickupRequest.ToLower().StartsWith("n") && !dto.PickupRequest.ToLower().StartsWith("d")
                        && !dto.PickupRequest.ToLower().StartsWith("f") && !dto.PickupRequest.ToLower().StartsWith("0"))
                    {
                        dto.PickupRequest = "y";
                        consignmentToSave.IsPickupRequest = true;
                        if ((consignmentToSave.LinkedIdManifest.GetValueOrDefault(0) <= 0) && (consignmentToSave.SenderIdAddressPoint > 0) && !ClientHelper.GetAllowDuplicatePickupsSameDay(idClient, customerIdClient))
                        {
                            resultDto = PickupExists(idClient, consignmentToSave.SenderIdAddressPoint.GetValueOrDefault(0), customerIdClient, consignmentToSave.ConsignmentDate, consignmentToSave.ConsignmentPickupBookingTime);
                            if (resultDto > 0)
                            {
                                consignmentToSave.IsPickupRequest = false;
                                dto.PickupRequest = "n";
                                consignmentToSave.ConsignmentServiceStatus = DortaNix.Common.Enumerator.ConsignmentServiceStatus.PendingAutoAssignment.ToInt();
                            }
                        }
                    }

                    if (idConsignmentMergeTo <= 0)
                    {
                        if (consignmentToSave.LinkedIdManifest.GetValueOrDefault(0) <= 0)
                        {
                            if (consignmentToSave.ConsignmentCreatedType.GetValueOrDefault(0) != DortaNix.Common.Enumerator.ConsignmentCreatedType.ManifestLink.ToInt())
                            {
                                if (consignmentToSave.ConsignmentIsPointToPoint.GetValueOrDefault(false) == false)
                                {
                                    // Point-to-point is derived only when it was not already
                                    // imported as true, and the record is neither manifest linked
                                    // nor created through a manifest link.
                                    consignmentToSave.ConsignmentIsPointToPoint = ConsignmentIsPointToPointRequired(consignmentToSave);
                                }
                            }
                        }
                    }

                    // A new point-to-point consignment is always made a pickup. Without a pickup
                    // booking time, the default is the consignment date plus the customer's
                    // manifest-pickup ready time, and a result already in the past becomes the
                    // next whole hour. For example, at 14:37:20 UTC the subtraction leaves
                    // 14:00:20 and the added hour gives 15:00:20. Errors here are only logged, and
                    // the pickup flag stays set.
                    if (consignmentToSave.ConsignmentIsPointToPoint.GetValueOrDefault(false))
                    {
                        if (!consignmentToSave.IsPickupRequest.GetValueOrDefault(false))
                        {
                            consignmentToSave.IsPickupRequest = true;
                            dto.PickupRequest = "y";
                            try
                            {
                                if (consignmentToSave.ConsignmentPickupBookingTime.HasValue == false)
                                {
                                    DateTime defaultManifestPickupTime = consignmentToSave.ConsignmentDate;
                                    if (customerIdClient > 0)
                                    {
                                        DortaNix.Common.Dto.ClientSetupSettingsDto clientSetupSetting = ClientHelper.GetClientSetupSettings(idClient, customerIdClient);
                                        if (clientSetupSetting != null)
                                        {
                                            var setupCheckDate = clientSetupSetting.CustomerManifestPickupDefaultReadyTime;
                                            if (setupCheckDate != DateTime.MinValue)
                                            {
                                                defaultManifestPickupTime = defaultManifestPickupTime.AddHours(setupCheckDate.Hour);
                                                defaultManifestPickupTime = defaultManifestPickupTime.AddMinutes(setupCheckDate.Minute);
                                            }
                                        }
                                    }

                                    if (defaultManifestPickupTime <= DateTime.UtcNow) // in the past, must be another default
                                    {
                                        defaultManifestPickupTime = DateTime.UtcNow.AddMinutes(0 - DateTime.UtcNow.Minute).AddHours(1);
                                    }
                                    consignmentToSave.ConsignmentPickupBookingTime = defaultManifestPickupTime;
                                }
                            }
                            catch (Exception exception)
                            {
                                exception.Log();
                            }
                        }
                    }
                }

                // Keeps the automatic agent check's result so its Comment can be written as a
                // system comment once an assignment succeeds. The check runs only for new
                // consignments that are not taxi children and have no named agent. A found agent's
                // name becomes the DTO agent, and a failure leaves the result null.
                DortaNix.Common.Dto.AutoAssignmentCheckResultDto allocationResult = null;

                // Auto allocation check here
                if (dto.AutoAssignAgentEmployee == null || dto.AutoAssignAgentEmployee == string.Empty)
                {
                    if (dto.TaxiParentIdConsignment <= 0 && idConsignmentMergeTo <= 0)
                    {
                        try
                        {
                            allocationResult = AutoAllocationHelper.GetAgentAutoAllocationOnly(consignmentToSave, DortaNix.Common.Enumerator.AutoAllocationDeliveryTriggerEvent.Creation, AutoAllocationHelper.GenerateExtraFromConsignmentImportDto(idClient, dto), dto.Rows);
                            
                            if (allocationResult.AgentIdClient > 0 && allocationResult.AgentName != string.Empty)
                            {
                                dto.AutoAssignAgentEmployee = allocationResult.AgentName;
                            }
                        }
                        catch (Exception exception)
                        {
                            exception.Log(string.Format("ConsignmentAdd : Failed AutoAllocationAgent Check {0}, {1}", dto.Number, exception.ToString()));
                        }
                    }
                }

                // Records that are already delivered, completed or cancelled get no forced
                // assignment or renumbering here. Runsheet imports are the exception: they are
                // Completed from creation yet still go through this block.
                if ((consignmentToSave.ConsignmentStatus == DortaNix.Common.Enumerator.ConsignmentStatus.Delivered.ToString() || consignmentToSave.ConsignmentStatus == DortaNix.Common.Enumerator.ConsignmentStatus.Completed.ToString() || consignmentToSave.ConsignmentStatus == DortaNix.Common.Enumerator.ConsignmentStatus.Cancelled.ToString()) && dto.CustomerName != Consts.RunsheetCustomerName)
                {
                    // do nothing with forced auto assignment, leave it for system to pick it up after we do scan merge/sub-consignment check
                }
                else
                {
                    // Check that is it to be assigned to an agent employee
                    if (dto.AutoAssignAgentEmployee != null && dto.AutoAssignAgentEmployee != string.Empty)
                    {
                        // The agent name is stored for forced assignment on new consignments, or
                        // on imports without a Mivorix code. It is stored only when the DTO's
                        // pickup intent agrees with the record's pickup flag, using the n, d and f
                        // prefix rule without the 0 case.
                        if (dto.MivorixImportRuleCode == null || dto.MivorixImportRuleCode == string.Empty || idConsignmentMergeTo == 0)
                        {
                            // Check if it is a pickup request
                            if (dto.PickupRequest != null && dto.PickupRequest != string.Empty && !dto.PickupRequest.ToLower().StartsWith("n") && !dto.PickupRequest.ToLower().StartsWith("d") && !dto.PickupRequest.ToLower().StartsWith("f"))
                            {
                                // Is a pickup request
                                if (consignmentToSave.IsPickupRequest.GetValueOrDefault(false))
                                {
                                    consignmentToSave.ConsignmentImportForceAssignment = dto.AutoAssignAgentEmployee;
                                }
                            }

                            // Check if it is not a pickup request
                            if (dto.PickupRequest == null || dto.PickupRequest == string.Empty || dto.PickupRequest.ToLower().StartsWith("n") || dto.PickupRequest.ToLower().StartsWith("d") || dto.PickupRequest.ToLower().StartsWith("f"))
                            {
                                // Is not a pickup request
                                if (!consignmentToSave.IsPickupRequest.GetValueOrDefault(false))
                                {
                                    consignmentToSave.ConsignmentImportForceAssignment = dto.AutoAssignAgentEmployee;
                                }
                            }
                        }
                    }

                    // A system-generated number is swapped for one from the assigned agent's
                    // sequence. For a pickup, allocation runs with the pickup flag temporarily
                    // off, the flag and text are restored, and the allocated agent's sequence is
                    // used. If that yields no number, the forced agent is looked up by name and
                    // that agent's sequence is used instead. The reset of the service status to
                    // PendingAutoAssignment is not undone.
                    if (newAutoNumberNeedsAutoAssignment && consignmentToSave.ConsignmentImportForceAssignment != string.Empty)
                    {
                        // This is specifically done because we NEED the allocation consignment number to have its agent prefix on it
                        bool getNextNumber = true;

                        if (consignmentToSave.IsPickupRequest.GetValueOrDefault(false))
                        {
                            consignmentToSave.IsPickupRequest = false;
                            dto.PickupRequest = "n";
                            consignmentToSave.ConsignmentServiceStatus = DortaNix.Common.Enumerator.ConsignmentServiceStatus.PendingAutoAssignment.ToInt();
                            DortaNix.Common.Dto.AutoAssignmentCheckResultDto result = AutoAllocationHelper.GetAgentAutoAllocationOnly(consignmentToSave, DortaNix.Common.Enumerator.AutoAllocationDeliveryTriggerEvent.Creation,
                                AutoAllocationHelper.GenerateExtraFromConsignmentImportDto(idClient, dto), dto.Rows);
                            consignmentToSave.IsPickupRequest = true;
                            dto.PickupRequest = "y";
                            if (result.AgentIdClient > 0 && result.AgentName != string.Empty)
                            {
                                var clientHelper = new ClientHelper();
                                var consignmentNumber = clientHelper.NextConsignmentNumber(idClient, -1, result.AgentIdClient);
                                if (consignmentNumber != string.Empty)
                                {
                                    consignmentToSave.ConsignmentNumber = consignmentNumber.ToUpper().Trim();
                                    getNextNumber = false;
                                }
                            }
                        }

                        if (getNextNumber)
                        {
                            DortaNix.Common.Dto.AgentEmployeeResultDto userAgent = ClientHelper.GetUserAgentFromName(idClient, consignmentToSave.ConsignmentImportForceAssignment);
                            // Imported currently not on a pickup request, but imported data requests us to auto assign.
                            if (userAgent != null && userAgent.IdAgentClient > 0)
                            {
                                var clientHelper = new ClientHelper();
                                var consignmentNumber = clientHelper.NextConsignmentNumber(idClient, -1, userAgent.IdAgentClient);
                                if (consignmentNumber != string.Empty) { consignmentToSave.ConsignmentNumber = consignmentNumber.ToUpper().Trim(); }
                            }
                        }
                    }
                    else if (newAutoNumberNeedsAutoAssignment == true)
                    {
                        if (consignmentToSave.IsPickupRequest.GetValueOrDefault(false))
                        {
                            // This is specifically done because we NEED the allocation consignment number to have its agent prefix on it   
                            consignmentToSave.IsPickupRequest = false;
                            consignmentToSave.ConsignmentServiceStatus = DortaNix.Common.Enumerator.ConsignmentServiceStatus.PendingAutoAssignment.ToInt();
                            DortaNix.Common.Dto.AutoAssignmentCheckResultDto result = AutoAllocationHelper.GetAgentAutoAllocationOnly(consignmentToSave, DortaNix.Common.Enumerator.AutoAllocationDeliveryTriggerEvent.Creation,
                                AutoAllocationHelper.GenerateExtraFromConsignmentImportDto(idClient, dto), true, dto.Rows);
                            consignmentToSave.IsPickupRequest = true;
                            if (result.AgentIdClient > 0 && result.AgentName != string.Empty)
                            {
                                var clientHelper = new ClientHelper();
                                var consignmentNumber = clientHelper.NextConsignmentNumber(idClient, -1, result.AgentIdClient);
                                if (consignmentNumber != string.Empty)
                                {
                                    consignmentToSave.ConsignmentNumber = consignmentNumber.ToUpper().Trim();
                                }
                            }
                        }
                    }
                }

                // Dangerous goods check
                if (dto.IdDangerousGoodsList != null && dto.IdDangerousGoodsList != string.Empty)
                {
                    // A dangerous-goods id list is stored in its database form, and a single
                    // positive id is stored in its own field; both can be set.
                    consignmentToSave.ConsignmentIdDangerousGoodsMulti = dto.IdDangerousGoodsList.ConvertToDatabaseAkaString();
                }

                if (dto.IdDangerousGoods > 0)
                {
                    consignmentToSave.ConsignmentIdDangerousGoods = dto.IdDangerousGoods;
                }

                // First save. It writes all mapped fields before the steps that key on
                // IdConsignment run (comments, alerts, row summaries, lookup entries and
                // manifests). Changes made after it are persisted by the second Save further down.
                consignmentToSave.Save();

                ResetAllZoneTypes(consignmentToSave);

                // Set only when a recently active driver already holds a pickup from the same
                // sender. While set, the cutoff date shifting below is skipped and the later
                // assignment uses ForcedOnUserCheckIn.
                DortaNix.Common.Enumerator.ConsignmentOnDeviceStatus? firstDriversToNotify = null;

                if (idConsignmentMergeTo <= 0)
                {
                    // RAM10375 - Outside the cut off time we want to change the date if we get a pickup request, to make the system stop processing the pickup
                    // This is also done to allow us to keep the goods in the system so when the next day starts the goods will go to a driver.
                    if (consignmentToSave.LinkedIdManifest.GetValueOrDefault(0) <= 0)
                    {
                        if (consignmentToSave.IsPickupRequest.GetValueOrDefault(false))
                        {
                            // Cutoff handling applies to new pickups that are not manifest linked,
                            // and only when the client has a global pickup close-off time. The
                            // time zone is the client's, replaced by the headport-from zone's time
                            // zone when one is configured.
                            DateTime globalTime = GeneralHelper.GetGlobalPickupCloseOffTimeUtc(idClient);
                            if (globalTime != DateTime.MinValue)
                            {
                                TimeZoneInfo zone = new ClientHelper().GetClientTimeZone(idClient);
                                if (consignmentToSave.HeadportFromIdZone > 0)
                                {
                                    string timeZoneId = ZoneHelper.GetZoneTimeZone(idClient, consignmentToSave.HeadportFromIdZone.GetValueOrDefault(0));
                                    if (timeZoneId != string.Empty)
                                    {
                                        zone = System.TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
                                    }
                                }

                                // The pickup moment is the booking time, or the consignment date
                                // converted from the zone to UTC when there is no booking time.
                                DateTime pickupDateTime = (consignmentToSave.ConsignmentPickupBookingTime ?? consignmentToSave.ConsignmentDate.ConvertTimeToUtc(zone));

                                // For pickups due within the next 12 hours, or already past, the
                                // code looks for an active or pending-manual device row on any
                                // pickup from the same sender in the last 7 days. Most clients
                                // match by sender address point. Consts.AllaRoIdClient instead
                                // matches by sender suburb plus the first five address characters,
                                // so "45 Harbour Road" becomes the pattern "45 Ha%".
                                if (pickupDateTime < DateTime.UtcNow.AddHours(12))
                                {
                                    ConsignmentQuery qVarConsignment = new ConsignmentQuery("q11");
                                    if (idClient == Consts.AllaRoIdClient)
                                    {
                                        string tempSenderAddress = consignmentToSave.SenderAddress;
                                        if (tempSenderAddress.Length > 5)
                                        {
                                            tempSenderAddress = tempSenderAddress.Substring(0, 5);
                                        }

                                        qVarConsignment.Where(qVarConsignment.IdClient.Equal(idClient), qVarConsignment.ConsignmentDate.GreaterThan(DateTime.UtcNow.AddDays(-7)), qVarConsignment.IsPickupRequest.Equal(true), qVarConsignment.SenderIdSuburb.Equal(consignmentToSave.SenderIdSuburb.GetValueOrDefault(0)), qVarConsignment.SenderAddress.Like(tempSenderAddress + "%"));
                                    }
                                    else
                                    {
                                        qVarConsignment.Where(qVarConsignment.IdClient.Equal(idClient), qVarConsignment.ConsignmentDate.GreaterThan(DateTime.UtcNow.AddDays(-7)), qVarConsignment.IsPickupRequest.Equal(true), qVarConsignment.SenderIdAddressPoint.Equal(consignmentToSave.SenderIdAddressPoint.GetValueOrDefault(0)));
                                    }

                                    qVarConsignment.Select(qVarConsignment.IdConsignment);
                                    ConsignmentOnDeviceQuery qdOD = new ConsignmentOnDeviceQuery("q12");
                                    UserQuery qdUser = new UserQuery("q13");
                                    qdOD.LeftJoin(qdUser).On(qdOD.IdUser.Equal(qdUser.IdUser));
                                    qdOD.Where(qdOD.IdConsignment.In(qVarConsignment), qdOD.Status.In(DortaNix.Common.Enumerator.ConsignmentOnDeviceStatus.Active.ToInt(), DortaNix.Common.Enumerator.ConsignmentOnDeviceStatus.PendingManual.ToInt()));
                                    qdOD.Select(qdOD.IdConsignment, qdOD.IdUser, qdOD.Status, qdUser.UserLastActivity, qdUser.UserFirstName, qdUser.UserLastName, qdUser.UserShortName, qdOD.Status);
                                    qdOD.OrderBy(qdOD.IdConsignmentOnDevice.Descending);
                                    var drivers = new ConsignmentOnDeviceCollection();
                                    drivers.Load(qdOD);
                                    if (drivers.Count > 0)
                                    {
                                        // The newest active or pending-manual device row wins, but
                                        // only when that driver was active in the last hour. For
                                        // the AllaRo client any driver found is accepted.
                                        if ((DateTime)drivers[0].GetColumn("UserLastActivity", DateTime.MinValue) > DateTime.UtcNow.AddHours(-1) || idClient == Consts.AllaRoIdClient)
                                        {
                                            // The driver's display name replaces the DTO agent, so
                                            // the assignment block near the end hands this
                                            // consignment to the same driver.
                                            dto.AutoAssignAgentEmployee = new UserHelper().FormatDisplayName(drivers[0]);
                                            firstDriversToNotify = drivers[0].Status.ToEnum<DortaNix.Common.Enumerator.ConsignmentOnDeviceStatus>();
                                        }
                                    }
                                }

                                // When no driver is found, the global cutoff is turned into local
                                // time for the message text and back to UTC for the comparison.
                                // After the cutoff, the booking time (or else the consignment
                                // date) moves forward a day at a time while it is before the
                                // cutoff, on a public holiday or on a weekend. For example, with a
                                // Friday 16:00 cutoff, a Friday 15:00 booking moves to Saturday,
                                // Sunday and then Monday 15:00, three days, and a system comment
                                // records the change.
                                if (firstDriversToNotify.HasValue == false)
                                {
                                    globalTime = globalTime.ConvertTimeFromUtc(zone);
                                    var globalTimeText = globalTime.ToString("hh:mm tt");
                                    globalTime = globalTime.ConvertTimeToUtc(zone);

                                    if (DateTime.UtcNow > globalTime)
                                    {
                                        string updateText = String.Format("Pickup arrived after cutoff time({0}). ", globalTimeText);

                                        if (consignmentToSave.ConsignmentPickupBookingTime.HasValue)
                                        {
                                            int daysTravelled = 0;
                                            while (consignmentToSave.ConsignmentPickupBookingTime.Value < globalTime || PublicHolidayHelper.IsPublicHoliday(consignmentToSave.ConsignmentPickupBookingTime.Value, idClient)
                                                || consignmentToSave.ConsignmentPickupBookingTime.Value.DayOfWeek == System.DayOfWeek.Sunday
                                                || consignmentToSave.ConsignmentPickupBookingTime.Value.DayOfWeek == System.DayOfWeek.Saturday)
                                            {
                                                consignmentToSave.ConsignmentPickupBookingTime = consignmentToSave.ConsignmentPickupBookingTime.Value.AddDays(1);
                                                daysTravelled++;
                                            }

                                            if (daysTravelled > 0)
                                            {
                                                updateText = updateText + "Pickup booking time changed " + "to: " + consignmentToSave.ConsignmentPickupBookingTime.Value.ToString_SimpleDateTime(new DortaNix.Common.Dto.TimeCultureDto() { UserTimeZone = zone });

                                                ConsignmentCommentHelper.AddComment(consignmentToSave.IdConsignment, consignmentToSave.IdClient.GetValueOrDefault(0), DortaNix.Common.Enumerator.ConsignmentCommentType.System, updateText, Consts.SystemIdUser, DateTime.UtcNow);
                                            }
                                        }
                                        else
                                        {
                                            int daysTravelled = 0;
                                            while (consignmentToSave.ConsignmentDate < globalTime || PublicHolidayHelper.IsPublicHoliday(consignmentToSave.ConsignmentDate, idClient)
                                                || consignmentToSave.ConsignmentDate.DayOfWeek == System.DayOfWeek.Sunday
                                                || consignmentToSave.ConsignmentDate.DayOfWeek == System.DayOfWeek.Saturday)
                                            {
                                                consignmentToSave.ConsignmentDate = consignmentToSave.ConsignmentDate.AddDays(1);
                                                daysTravelled++;
                                            }

                                            if (daysTravelled > 0)
                                            {
                                                updateText = updateText + "Consignment date changed " + "to: " + consignmentToSave.ConsignmentDate.ToString_SimpleDate(new DortaNix.Common.Dto.TimeCultureDto() { UserTimeZone = zone });

                                                ConsignmentCommentHelper.AddComment(consignmentToSave.IdConsignment, consignmentToSave.IdClient.GetValueOrDefault(0), DortaNix.Common.Enumerator.ConsignmentCommentType.System, updateText, Consts.SystemIdUser, DateTime.UtcNow);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (resultDto > 0)
                {
                    // Runs after the first Save because it is given the saved IdConsignment.
                    PickupExistsNote(consignmentToSave.IdConsignment, resultDto, consignmentToSave.IdClient.GetValueOrDefault(0));
                }

                // Signature text starting with y or t requires a signature. Any other non-empty
                // text turns it off and, when no note is supplied, sets the authority-to-leave
                // note to "ATL". Blank text changes neither.
                if (dto.SignatureRequired != null && dto.SignatureRequired != string.Empty)
                {
                    if (dto.SignatureRequired.ToLower().StartsWith("y") || dto.SignatureRequired.ToLower().StartsWith("t"))
                    {
                        consignmentToSave.ConsignmentSignatureRequired = true;
                    }
                    else
                    {
                        consignmentToSave.ConsignmentSignatureRequired = false;

                        if (dto.ConsignmentAuthToLeaveNote == null || dto.ConsignmentAuthToLeaveNote == string.Empty) // the only other place this changes is with the auth-to-leave bit under (.ToLower().StartsWith("atl") || .StartsWith("auth"))
                        {
                            dto.ConsignmentAuthToLeaveNote = "ATL";
                        }
                    }
                }

                if (dto.ConsignmentAuthToLeaveNote != null && dto.ConsignmentAuthToLeaveNote != string.Empty)
                {
                    // An authority-to-leave note is prefixed to the special instructions and to
                    // the driver popup alert, each only if that text does not already contain
                    // "Auth to Leave". For example, instructions "Gate code 12" with note "ATL"
                    // become "Auth to Leave if Safe: ATL, Gate code 12". An event action tagged
                    // "|ATL", a system comment and an AuthToLeaveAdded alert are written every
                    // time a note is present.
                    string authToLeaveTagText = "|" + dto.ConsignmentAuthToLeaveNote;
                    string authToLeaveCommentText = "Receiver requested to leave goods: " + dto.ConsignmentAuthToLeaveNote;
                    string authToLeaveText = "Auth to Leave if Safe: " + dto.ConsignmentAuthToLeaveNote;

                    if (consignmentToSave.SpecialInstructions.Contains("Auth to Leave") == false)
                    {
                        consignmentToSave.SpecialInstructions = authToLeaveText + (consignmentToSave.SpecialInstructions == string.Empty ? "" : ", ") + consignmentToSave.SpecialInstructions;
                    }

                    new EventActionHelper().Add(
                        consignmentToSave.IdConsignment,
                        "Consignment",
                        DortaNix.Common.Enumerator.EventActionType.ReceiverAuthToLeaveEntry,
                        authToLeaveTagText);

                    ConsignmentCommentHelper.AddComment(consignmentToSave.IdConsignment, consignmentToSave.IdClient.GetValueOrDefault(0), DortaNix.Common.Enumerator.ConsignmentCommentType.System, authToLeaveCommentText, Consts.SystemIdUser, DateTime.UtcNow);

                    string ogDriverAlert = consignmentToSave.ConsignmentDriverPopupAlert;

                    if (ogDriverAlert.Contains("Auth to Leave") == false)
                    {
                        consignmentToSave.ConsignmentDriverPopupAlert = authToLeaveText + (ogDriverAlert == string.Empty ? "" : ", ") + ogDriverAlert;
                    }

                    AlertHelper.InsertAlert(consignmentToSave.IdClient.GetValueOrDefault(0), DortaNix.Common.Enumerator.AlertType.AuthToLeaveAdded, consignmentToSave.IdConsignment, 0, authToLeaveText);

                    // For merges whose history has an OnDelivery status change, the redelivery
                    // date becomes the next business day, an export check is flagged for the
                    // changed redelivery date, and the booking reference is overwritten with the
                    // authority-to-leave text.
                    if (olderParentConsignment != null)
                    {
                        ConsignmentStatusChangeQuery statusChangeQuery = new ConsignmentStatusChangeQuery();

                        statusChangeQuery.Where(
                            statusChangeQuery.IdConsignment.Equal(consignmentToSave.IdConsignment),
                            statusChangeQuery.ConsignmentCurrentStatus.Equal(EnumExtensions.ToInt(DortaNix.Common.Enumerator.ConsignmentStatus.OnDelivery)));

                        if (statusChangeQuery.GetRecordCount() > 0)
                        {
                            DateTime nextBusinessDay = ClientHelper.GetNextBusinessDayIfAfterHours(consignmentToSave.IdClient.GetValueOrDefault(0), 0);
                            consignmentToSave.ConsignmentRedeliveryDate = nextBusinessDay.Date;

                            ConsignmentExportCheckReq(consignmentToSave, DortaNix.Common.Enumerator.ConsignmentExportCheckReqReason.ReDeliveryDateChanged, string.Empty);
                            consignmentToSave.ConsignmentBookingReference = authToLeaveText;
                        }
                    }
                }

                // print requests (PR issue)
                if (idConsignmentMergeTo <= 0 && consignmentToSave.LinkedIdManifest.GetValueOrDefault(0) <= 0 && (consignmentToSave.ConsignmentCreatedType.GetValueOrDefault(0) != DortaNix.Common.Enumerator.ConsignmentCreatedType.ManifestLink.ToInt())) // Dont print if this is a manifest linked item via bridge or api
                {
                    // A print request is computed only for new consignments that are neither
                    // manifest linked nor created through a manifest link.
                    consignmentToSave.ConsignmentPrintReq = ConsignmentPrintFlagRequired(consignmentToSave);
                }

                if (idConsignmentMergeTo > 0)
                {
                    // A merged target stops being a sub-consignment, so the barcode match (which
                    // requires that flag unless a merge id is forced) no longer selects it, and
                    // its lookup entries are also disabled further down. With the price module on,
                    // both price-check flags are raised so the merge gets a quote analysis.
                    consignmentToSave.ConsignmentIsSubconsignment = false;

                    //Set this to do a 'quote' analysis so GP can get a list of what pricing bins are being found and what laneinformation was desired at time of merge
                    if (GeneralHelper.PriceModuleModuleEnabled(consignmentToSave.IdClient.GetValueOrDefault(0)))
                    {
                        consignmentToSave.ConsignmentPriceCheckUrgent = true; // just the normal quote flag
                        consignmentToSave.ConsignmentPriceCheck = true; // this extra flag to be set to tell GP that we want to try and do an auto calc of what the item would have cost
                    }
                }
                else
                {
                    // Applies to new consignments only: each imported row becomes a row summary,
                    // and rows whose insert returns null are not mapped. The first row with a
                    // given link key maps that key to its summary id in the result. Row order
                    // summaries are joined with newlines, so rows "2 pallets" and "1 carton" give
                    // "2 pallets\n1 carton". An empty join leaves the existing summary.
                    string newOrderSummary = string.Empty;
                    // Consignment Rows
                    importResultDto.IdConsignmentRowLookup = new System.Collections.Generic.Dictionary<string, long>();
                    foreach (DortaNix.Common.ImportFramework.Consignments.ConsignmentRowImportDto row in dto.Rows)
                    {
                        ConsignmentRowSummary summaryAdded = InsertConsignmentRowSummary(consignmentToSave.IdClient.GetValueOrDefault(0), consignmentToSave.IdConsignment, row);

                        if (summaryAdded != null &&
                            row.ConsignmentRowLinkKey != string.Empty &&
                            importResultDto.IdConsignmentRowLookup.ContainsKey(row.ConsignmentRowLinkKey) == false)
                        {
                            importResultDto.IdConsignmentRowLookup.Add(row.ConsignmentRowLinkKey, summaryAdded.IdConsignmentRowSummary);
                        }

                        newOrderSummary = newOrderSummary + (newOrderSummary == string.Empty ? "" : "\n") + row.ConsignmentRowOrderSummary;
                    }

                    if (newOrderSummary != string.Empty)
                    {
                        consignmentToSave.ConsignmentOrderSummary = newOrderSummary;
                    }
                }

                // A quote id is honoured only when the loaded quote belongs to this client, and
                // its prices are then copied; a quote from another client is ignored and no price
                // check is queued. Without a quote and with the price module on, a positive base
                // override is inserted as the customer price, otherwise new consignments are
                // queued for an urgent price check. Clients without the module have the
                // price-check flag cleared.
                if (dto.IdQuote > 0)
                {
                    Quote quote = new Quote();
                    quote.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                    quote.LoadByPrimaryKey(dto.IdQuote);
                    if (quote.IdClient.GetValueOrDefault(0) == idClient)
                    {
                        consignmentToSave.IdQuote = dto.IdQuote;
                        QuoteHelper.InsertConsignmentPrices(consignmentToSave, quote, DortaNix.Common.Dto.UserSecurityDto.GetCurrentUser().IdUser);
                    }
                }
                else if (GeneralHelper.PriceModuleModuleEnabled(consignmentToSave.IdClient.GetValueOrDefault(0)))
                {
                    if (dto.ConsignmentBaseCustomerPriceOverride > 0)
                    {
                        InsertCustomerConsignmentPrices(consignmentToSave, dto.ConsignmentBaseCustomerPriceOverride, DortaNix.Common.Dto.UserSecurityDto.GetCurrentUser().IdUser);
                    }
                    else
                    {
                        if (idConsignmentMergeTo <= 0)
                        {
                            consignmentToSave.ConsignmentPriceCheckUrgent = true;
                            consignmentToSave.ConsignmentPriceCheck = true;
                        }
                    }
                }
                else
                {
                    consignmentToSave.ConsignmentPriceCheck = false;
                }

                // Taxi 
                if (idConsignmentMergeTo <= 0)
                {
                    // Taxi fields apply only to new consignments. A parent id above 1 links this
                    // record as a child, and a stop count above 1 makes it a pickup and switches
                    // point-to-point off.
                    if (dto.TaxiParentIdConsignment > 1)
                    {
                        consignmentToSave.ConsignmentParentIdConsignment = dto.TaxiParentIdConsignment;
                    }

                    if (dto.ConsignmentTaxiStopCount > 1)
                    {
                        consignmentToSave.ConsignmentTaxiStopCount = dto.ConsignmentTaxiStopCount;
                        consignmentToSave.IsPickupRequest = true;
                        dto.PickupRequest = "y";
                        consignmentToSave.ConsignmentIsPointToPoint = false; // taxis do not go point to point or 'Rapid Delivery'
                    }
                }

                // Second save. It persists everything changed since the first one, including
                // cutoff date shifts, authority-to-leave text, order summary, pricing flags and
                // taxi fields.
                consignmentToSave.ConsignmentBookingRequiredReportableOnly = BookingRequired(consignmentToSave);
                consignmentToSave.Save();

                // Additional services
                if (dto.AdditionalServiceList != null && dto.AdditionalServiceList != string.Empty)
                {
                    // Additional services may be separated by |, comma, semicolon, newline or ~,
                    // so "Tail lift;Hand unload" yields two names. They are inserted together with
                    // the consignment's pickup flag.
                    System.Collections.Generic.List<string> arrAdditional = dto.AdditionalServiceList.Tokenize('|', ',', ';', '\n', '~');
                    if (arrAdditional.Count > 0)
                    {
                        InsertListAdditionalServices(consignmentToSave.IdConsignment, consignmentToSave.IdClient.GetValueOrDefault(0), consignmentToSave.IsPickupRequest.GetValueOrDefault(false),
                            arrAdditional);
                    }
                }

                if (consignmentToSave.IsPickupRequest.GetValueOrDefault(false))
                {
                    // Any consignment still flagged as a pickup after the second save, whether new
                    // or merged, gets a pickup-requested status for the current user.
                    AddPickupRequestedStatus(idClient, DortaNix.Common.Dto.UserSecurityDto.GetCurrentUser().IdUser, consignmentToSave.IdConsignment);
                }

                if (idConsignmentMergeTo > 0)
                {
                    // Merge Consignment rows
                    if (!consignmentToSave.IsPickupRequest.GetValueOrDefault(false) || (dto.MivorixImportRuleCode == null || dto.MivorixImportRuleCode == string.Empty))
                    {
                        // Imported rows are merged into the target, unless the target is a pickup
                        // and the import came through a Mivorix code.
                        MergeConsignmentRowSummary(consignmentToSave.IdClient.GetValueOrDefault(0), idConsignmentMergeTo, dto.Rows);
                    }
                }

                // The result is filled before the remaining steps. If one of those steps throws,
                // the catch sets UnknownError, but the id and entity stay in the result.
                importResultDto.IdConsignment = consignmentToSave.IdConsignment;
                importResultDto.ConsignmentCreated = consignmentToSave;

                // auto assignment
                if (dto.AutoAssignAgentEmployee != null && dto.AutoAssignAgentEmployee != string.Empty)
                {
                    if (dto.MivorixImportRuleCode == null || dto.MivorixImportRuleCode == string.Empty || idConsignmentMergeTo == 0)
                    {
                        // Named-agent assignment runs for new consignments or imports without a
                        // Mivorix code. midnightUTCToday is one second before the day after
                        // GetMidnightUtcForClient's result, so any date past it falls on a later
                        // day. Such dates, up to three months ahead, delay the assignment to the
                        // local start of that day instead of assigning it now.
                        DortaNix.Common.Dto.AgentEmployeeResultDto agentEmployee = ClientHelper.GetUserAgentFromName(idClient, dto.AutoAssignAgentEmployee);
                        if (agentEmployee != null)
                        {
                            var clientHelper = new ClientHelper();
                            TimeZoneInfo clientTimeZone = clientHelper.GetClientTimeZone(idClient);
                            DateTime midnightClient = clientHelper.GetMidnightUtcForClient(idClient);
                            midnightClient = midnightClient.AddDays(1);
                            DateTime midnightUTCToday = midnightClient.AddSeconds(-1);
                            DateTime tempDelayedAllocationDateTimeUTC = DateTime.MinValue;
                            DortaNix.Common.Enumerator.AutoAllocationWaitingType tempDelayedAutoAllocationWaitingType = DortaNix.Common.Enumerator.AutoAllocationWaitingType.DriverUserImportedDelayBooking;

                            // Check if it is a pickup request
                            if (dto.PickupRequest != null && dto.PickupRequest != string.Empty && !dto.PickupRequest.ToLower().StartsWith("n") && !dto.PickupRequest.ToLower().StartsWith("d") && !dto.PickupRequest.ToLower().StartsWith("f"))
                            {
                                // Is a pickup request
                                if (consignmentToSave.IsPickupRequest.GetValueOrDefault(false))
                                {
                                    if (consignmentToSave.HeadportFromIdZone > 0)
                                    {
                                        string timeZoneId = ZoneHelper.GetZoneTimeZone(idClient, consignmentToSave.HeadportFromIdZone.GetValueOrDefault(0));
                                        if (timeZoneId != string.Empty)
                                        {
                                            clientTimeZone = System.TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
                                        }
                                    }

                                    // Pickups use the headport-from zone. A future booking time
                                    // wins; otherwise a future consignment date is used and the
                                    // waiting type becomes DriverUserImportedDelayExpected. For
                                    // example, in a UTC+10 zone a later-day booking at 03:00 UTC
                                    // (13:00 local) delays to 00:00 local, which is 14:00 UTC on
                                    // the previous UTC day. With neither date in range, the delay
                                    // stays MinValue and assignment happens at once.
                                    if (agentEmployee.IdUser > 0 && dto.ConsignmentPickupBookingTime > midnightUTCToday && dto.ConsignmentPickupBookingTime < DateTime.UtcNow.AddMonths(3))
                                    {
                                        DateTime localClientDateTime = DateTimeExtensions.ConvertTimeFromUtc(dto.ConsignmentPickupBookingTime, clientTimeZone);
                                        tempDelayedAllocationDateTimeUTC = DateTimeExtensions.ConvertTimeToUtc(localClientDateTime.Date, clientTimeZone);
                                    }
                                    else if (agentEmployee.IdUser > 0 && consignmentToSave.ConsignmentDate > midnightUTCToday && consignmentToSave.ConsignmentDate < DateTime.UtcNow.AddMonths(3))
                                    {
                                        DateTime localClientDateTime = consignmentToSave.ConsignmentDate;
                                        tempDelayedAllocationDateTimeUTC = DateTimeExtensions.ConvertTimeToUtc(localClientDateTime.Date, clientTimeZone);
                                        tempDelayedAutoAllocationWaitingType = DortaNix.Common.Enumerator.AutoAllocationWaitingType.DriverUserImportedDelayExpected;
                                    }

                                    if (tempDelayedAllocationDateTimeUTC < DateTime.UtcNow)
                                    {
                                        // Immediate assignment uses ForcedOnUserCheckIn and passes
                                        // on the device status when a driver was found during the
                                        // cutoff check. The allocator's comment is written only
                                        // when the assignment succeeds and a comment exists.
                                        if (AssignAgentEmployee(idClient, dto.AutoAssignAgentEmployee, consignmentToSave.IdConsignment, firstDriversToNotify.HasValue ? DortaNix.Common.Enumerator.AssignConsignmentToUserAction.ForcedOnUserCheckIn : DortaNix.Common.Enumerator.AssignConsignmentToUserAction.ForcedOnCreation, firstDriversToNotify) && allocationResult != null && allocationResult.Comment != string.Empty) // The Consignment booking date is today/past;  assign staff  to booking date because it is today/past
                                        {
                                            ConsignmentCommentHelper.AddComment(consignmentToSave.IdConsignment, idClient, DortaNix.Common.Enumerator.ConsignmentCommentType.System, allocationResult.Comment, Consts.SystemIdUser, DateTime.UtcNow, 0, DortaNix.Common.Enumerator.ConsignmentSystemCommentTags.AutoAssignment.ToString());
                                        }
                                    }
                                    else
                                    {
                                        // A later assignment is stored as a waiting entry with the
                                        // pickup flag set to true, along with a system comment
                                        // saying whether the booking or the expected delivery date
                                        // caused the delay.
                                        AutoAllocationWaitingHelper.InsertAutoAllocationWaiting(consignmentToSave.IdConsignment, idClient, agentEmployee.IdUser, tempDelayedAutoAllocationWaitingType, true, tempDelayedAllocationDateTimeUTC,
                                            DortaNix.Common.Dto.UserSecurityDto.GetCurrentUser().IdUser);

                                        ConsignmentCommentHelper.AddComment(consignmentToSave.IdConsignment, idClient, DortaNix.Common.Enumerator.ConsignmentCommentType.System, "Delay assignment due to Pickup " + (tempDelayedAutoAllocationWaitingType == DortaNix.Common.Enumerator.AutoAllocationWaitingType.DriverUserImportedDelayBooking ? "booking" : "expected delivery ") + " date imported", Consts.SystemIdUser, DateTime.UtcNow, 0, DortaNix.Common.Enumerator.ConsignmentSystemCommentTags.AutoAssignment.ToString());
                                    }
                                }
                            }
                            else
                            {
                                // Check if it is not a pickup request
                                if (dto.PickupRequest == null || dto.PickupRequest == string.Empty || dto.PickupRequest.ToLower().StartsWith("n") || dto.PickupRequest.ToLower().StartsWith("d") || dto.PickupRequest.ToLower().StartsWith("f"))
                                {
                                    // Is not a pickup request
                                    if (consignmentToSave.IsPickupRequest.GetValueOrDefault(false) == false)
                                    {
                                        // Deliveries use the headport-to zone and prefer the
                                        // booking time, then the expected delivery date, with the
                                        // same delay and immediate-assignment rules. The waiting
                                        // entry is stored with the pickup flag set to false.
                                        if (consignmentToSave.HeadportToIdZone > 0)
                                        {
                                            string timeZoneId = ZoneHelper.GetZoneTimeZone(idClient, consignmentToSave.HeadportToIdZone.GetValueOrDefault(0));
                                            if (timeZoneId != string.Empty)
                                            {
                                                clientTimeZone = System.TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
                                            }
                                        }

                                        if (agentEmployee.IdUser > 0 && dto.ConsignmentBookingDateTime > midnightUTCToday && dto.ConsignmentBookingDateTime < DateTime.UtcNow.AddMonths(3))
                                        {
                                            DateTime localClientDateTime = DateTimeExtensions.ConvertTimeFromUtc(dto.ConsignmentBookingDateTime, clientTimeZone);
                                            tempDelayedAllocationDateTimeUTC = DateTimeExtensions.ConvertTimeToUtc(localClientDateTime.Date, clientTimeZone);
                                        }
                                        else if (agentEmployee.IdUser > 0 && dto.ConsignExpectedDeliveryDate > midnightUTCToday && dto.ConsignExpectedDeliveryDate < DateTime.UtcNow.AddMonths(3))
                                        {
                                            DateTime localClientDateTime = DateTimeExtensions.ConvertTimeFromUtc(dto.ConsignExpectedDeliveryDate, clientTimeZone);
                                            tempDelayedAllocationDateTimeUTC = DateTimeExtensions.ConvertTimeToUtc(localClientDateTime.Date, clientTimeZone);
                                            tempDelayedAutoAllocationWaitingType = DortaNix.Common.Enumerator.AutoAllocationWaitingType.DriverUserImportedDelayExpected;
                                        }

                                        if (tempDelayedAllocationDateTimeUTC < DateTime.UtcNow)
                                        {
                                            if (AssignAgentEmployee(idClient, dto.AutoAssignAgentEmployee, consignmentToSave.IdConsignment, DortaNix.Common.Enumerator.AssignConsignmentToUserAction.ForcedOnCreation, null) && allocationResult != null && allocationResult.Comment != string.Empty) // The Consignment booking date is today/past;  assign staff  to booking date because it is today/past
                                            {
                                                ConsignmentCommentHelper.AddComment(consignmentToSave.IdConsignment, idClient, DortaNix.Common.Enumerator.ConsignmentCommentType.System, allocationResult.Comment, Consts.SystemIdUser, DateTime.UtcNow, 0, DortaNix.Common.Enumerator.ConsignmentSystemCommentTags.AutoAssignment.ToString());
                                            }
                                        }
                                        else
                                        {
                                            AutoAllocationWaitingHelper.InsertAutoAllocationWaiting(consignmentToSave.IdConsignment, idClient, agentEmployee.IdUser, tempDelayedAutoAllocationWaitingType, false, tempDelayedAllocationDateTimeUTC,
                                                DortaNix.Common.Dto.UserSecurityDto.GetCurrentUser().IdUser);

                                            ConsignmentCommentHelper.AddComment(consignmentToSave.IdConsignment, idClient, DortaNix.Common.Enumerator.ConsignmentCommentType.System, "Delay assignment due to " + (tempDelayedAutoAllocationWaitingType == DortaNix.Common.Enumerator.AutoAllocationWaitingType.DriverUserImportedDelayBooking ? "booking" : "expected delivery ") + " date imported", Consts.SystemIdUser, DateTime.UtcNow, 0, DortaNix.Common.Enumerator.ConsignmentSystemCommentTags.AutoAssignment.ToString());
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Every path that reaches this point, new or merged, checks that a default barcode
                // exists.
                CheckDefaultBarcodeExists(consignmentToSave.IdConsignment, consignmentToSave.IdClient.GetValueOrDefault(0));

                if (dto.ConsignmentIsSubConsignment == true)
                {
                    var sh = new ScanEventHelper();
                    // A new sub-consignment registers each number variant as an enabled lookup
                    // entry. The barcode match in the non-sub path searches these entries, which
                    // lets a later consignment carrying one of these numbers merge into this
                    // record.
                    var r = sh.GetPossibleConsignmentNumbers(idClient, dto.Number);

                    foreach (var p in r.consignmentNumberList)
                    {
                        ConsignmentSubLookup newEntry = new ConsignmentSubLookup();
                        newEntry.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                        newEntry.IdClient = idClient;
                        newEntry.IdConsignment = consignmentToSave.IdConsignment;
                        newEntry.ConsignmentPossibleNumber = p;
                        newEntry.ConsignmentSubLookupCreatedDate = DateTime.UtcNow;
                        newEntry.ConsignmentSubLookupEnabled = true;
                        newEntry.Save();
                    }
                }

                //automatic sub consignment check - will blank out items that claimed may be inside it already
                // because it has a possible match
                if (idConsignmentMergeTo > 0)
                {
                    // After a merge, every lookup entry of the target is disabled and saved in one
                    // batch, so the barcode match can no longer pick that target.
                    ConsignmentSubLookupCollection possibleList = new ConsignmentSubLookupCollection();
                    ConsignmentSubLookupQuery q = new ConsignmentSubLookupQuery();
                    q.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                    q.Where(q.IdConsignment.Equal(idConsignmentMergeTo));
                    possibleList.Load(q);
                    foreach (ConsignmentSubLookup tempCons in possibleList)
                    {
                        tempCons.ConsignmentSubLookupEnabled = false;
                    }

                    possibleList.Save();
                }

                if (idConsignmentMergeTo <= 0)
                {
                    if (consignmentToSave.LinkedIdManifest.GetValueOrDefault(0) <= 0)
                    {
                        if (consignmentToSave.ConsignmentCreatedType.GetValueOrDefault(0) != DortaNix.Common.Enumerator.ConsignmentCreatedType.ManifestLink.ToInt()) // Don't create customer manifest if coming from webapi/bridge with link manifest set, just skip it
                        {
                            // New consignments that are not manifest linked get a customer
                            // manifest when they have a customer. They also get a general
                            // consolidation manifest when a number other than empty or "0" is
                            // supplied. Only the customer manifest id is reported in the result.
                            if (consignmentToSave.ConsignCustomerIdClient > 0)
                            {
                                long idManifest = 0;
                                System.Collections.Generic.List<long> tempList = new System.Collections.Generic.List<long>();
                                tempList.Add(consignmentToSave.IdConsignment);
                                idManifest = ConsignmentManifestHelper.CreateCustomerManifest(tempList, consignmentToSave.IdClient.GetValueOrDefault(0), idManifest, consignmentToSave.ConsignCustomerIdClient.GetValueOrDefault(0));
                                importResultDto.IdManifestCustomer = idManifest;
                            }

                            if (dto.ConsolidationManifestNumber != null && dto.ConsolidationManifestNumber != string.Empty && dto.ConsolidationManifestNumber != "0")
                            {
                                long idManifest = 0;
                                System.Collections.Generic.List<long> tempList = new System.Collections.Generic.List<long>();
                                tempList.Add(consignmentToSave.IdConsignment);
                                idManifest = ConsignmentManifestHelper.CreateGeneralConsolidationManifest(tempList, consignmentToSave.IdClient.GetValueOrDefault(0), idManifest, dto.ConsolidationManifestNumber.Trim());
                            }
                        }
                    }
                }

                if (olderParentConsignment == null)
                {
                    // Only new consignments get expected dates and extra charges. A Handling
                    // quantity becomes a Handling charge when the client defines one, and
                    // otherwise a system comment records it. Each |-separated required service
                    // found by name is added once under its stored name, and unknown names are
                    // noted as comments.
                    SetExpectedDates(consignmentToSave);

                    // additional services and pricing
                    if (dto.AdditionalServiceHandlingQty > 0)
                    {
                        if (ExtraChargeTypeHelper.GetIdExtraChargeByName(idClient, "Handling") > 0)
                        {
                            ExtraChargeTypeHelper.AddAutoAddExtraChargeToConsignment(consignmentToSave, "Handling", 0, dto.AdditionalServiceHandlingQty);
                        }
                        else
                        {
                            ConsignmentCommentHelper.AddComment(consignmentToSave.IdConsignment, idClient, DortaNix.Common.Enumerator.ConsignmentCommentType.System, "Additional Service Qty - Handling value is " + dto.AdditionalServiceHandlingQty.ToString() + ", but no additional service called Handling found", Consts.SystemIdUser, DateTime.UtcNow);
                        }
                    }

                    if (dto.AdditionalServicesRequired != null && dto.AdditionalServicesRequired != string.Empty)
                    {
                        System.Collections.Generic.List<string> aList = dto.AdditionalServicesRequired.Tokenize('|');
                        foreach (string additionalServiceName in aList)
                        {
                            long idExtraCharge = ExtraChargeTypeHelper.GetIdExtraChargeByName(idClient, additionalServiceName);
                            if (idExtraCharge > 0)
                            {
                                string extraChargeName = ExtraChargeTypeHelper.GetExtraChargeNameById(idClient, idExtraCharge);
                                if (extraChargeName != null && extraChargeName != string.Empty)
                                {
                                    ExtraChargeTypeHelper.AddAutoAddExtraChargeToConsignment(consignmentToSave, extraChargeName, 0, 1);
                                }
                            }
                            else
                            {
                                ConsignmentCommentHelper.AddComment(consignmentToSave.IdConsignment, idClient, DortaNix.Common.Enumerator.ConsignmentCommentType.System, "Additional Service " + additionalServiceName + ", not found", Consts.SystemIdUser, DateTime.UtcNow);
                            }
                        }
                    }
                }

                // consignment notification
                if (customerIdClient > 0)
                {
                    if (consignmentToSave.ConsignmentCreatedType.GetValueOrDefault(0) != DortaNix.Common.Enumerator.ConsignmentCreatedType.DortanixCustomer.ToInt())
                    {
                        // The consignment is assigned to the customer through
                        // ConsignmentAgentMapHelper, unless the customer created it directly.
                        ConsignmentAgentMapHelper.AssignConsignmentToCustomer(consignmentToSave.IdConsignment, customerIdClient, DortaNix.Common.Dto.UserSecurityDto.GetCurrentUser().IdUser, idClient, DortaNix.Common.Enumerator.ConsignmentAgentMapStatus.ReplicateCheck);
                    }
                }

                // The final stored number, possibly agent prefixed, is written back to the DTO so
                // the caller sees it and taxi child numbers are built from it.
                dto.Number = consignmentToSave.ConsignmentNumber;

                if (idConsignmentMergeTo <= 0 && dto.ConsignmentTaxiStopCount > 1)
                {
                    DortaNix.Common.ImportFramework.Consignments.ConsignmentImportDto dtoNewConsignment = new DortaNix.Common.ImportFramework.Consignments.ConsignmentImportDto();
                    // A taxi parent spawns one child per stop from a copy of the DTO whose taxi
                    // fields are cleared against the parent id. A stop with a loadable positive
                    // address point takes its receiver details from it; otherwise the name falls
                    // back to the unknown placeholder plus the stop number. Children are numbered
                    // parent_n, so "TX100" with three stops gives "TX100_1" to "TX100_3". Only
                    // ReceiverName is reset between stops, so other receiver fields carry over
                    // from an earlier stop.
                    dtoNewConsignment.Merge(dto, new DortaNix.Common.Dto.MergeOptionsDto());

                    ClearChildTaxiFields(dtoNewConsignment, consignmentToSave.IdConsignment);

                    for (int x = 0; x < dto.ConsignmentTaxiStopCount; x++)
                    {
                        dtoNewConsignment.ReceiverName = string.Empty;
                        if (dto.ConsignmentTaxiStopIdAddressPoint.Count > x)
                        {
                            long idAddressPoint = dto.ConsignmentTaxiStopIdAddressPoint[x];
                            if (idAddressPoint > 0)
                            {
                                AddressPoint pickupAddressPoint = AddressPointHelper.GetAddressPoint(idAddressPoint, idClient);
                                if (pickupAddressPoint != null)
                                {
                                    dtoNewConsignment.ReceiverName = pickupAddressPoint.AddressPointName;
                                    dtoNewConsignment.ReceiverAddress = pickupAddressPoint.AddressPoint;
                                    dtoNewConsignment.ReceiverAddress2 = pickupAddressPoint.AddressPoint2;
                                    dtoNewConsignment.ReceiverIdSuburb = pickupAddressPoint.IdSuburb.GetValueOrDefault(0);
                                    dtoNewConsignment.SpecialInstructions = pickupAddressPoint.AddressPointLastSpecialInstructionsDelivery;
                                    dtoNewConsignment.ConsignmentReceiverContact = pickupAddressPoint.AddressPointLastContactName;
                                    dtoNewConsignment.ConsignmentReceiverPhone = pickupAddressPoint.AddressPointLastContactPhone;
                                    dtoNewConsignment.ReceiverEmail = pickupAddressPoint.AddressPointLastContactEmail;
                                }
                            }
                        }

                        if (dtoNewConsignment.ReceiverName == string.Empty)
                        {
                            dtoNewConsignment.ReceiverName = Consts.AddressPointUnknownReverseGeoName + " " + (x + 1).ToString();
                        }

                        dtoNewConsignment.Number = string.Format("{0}_{1}", dto.Number, x + 1);
                        // Each child is created through the three-argument AddConsignment
                        // overload, and its result is discarded.
                        AddConsignment(idClient, idImportRule, dtoNewConsignment);
                    }

                    // Runs once on the parent record, after all children have been created.
                    UpdateTaxiSpecialInstructions(consignmentToSave.IdConsignment);
                }
            }
            catch (Exception exception)
            {
                // Any failure is logged and reported as UnknownError. This method does not undo
                // work that was saved before the failure.
                exception.Log();
                importResultDto.ResultDto.ErrorCode = DortaNix.Common.Enumerator.ConsignmentUploadResultErrorCodes.UnknownError.ToInt();
            }

            return importResultDto;
        }
    }
}
