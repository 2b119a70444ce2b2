/*
 * Builds one delimited alert string for a consignment from the client's enabled popup alert rules.
 * Each rule's logic is tested against a dictionary of lowercased consignment, address and user
 * values, and the notes of matching rules are grouped by alert type. The user's device records are
 * then counted against rising version thresholds, and those results decide which groups, and
 * whether their extra logic, are written out. Mobile-entry notes lead the result untagged, and
 * every other group follows wrapped in letter tags split by "|". The rule query runs first, and
 * when it finds nothing the method returns before any other lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Interfaces;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Holds only static methods and keeps no state between calls.
    /// </summary>
    public class PopupAlertRuleHelper
    {
        /// <summary>
        /// Returns an empty string for any order and user, without reading rules or devices.
        /// </summary>
        public static string GetPopupAlertRule(Order order, long idUser)
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns the trimmed result, or an empty string when no rule matches. A non-empty
        /// extraOnLoadNote is placed in the load section even when no load rule matched.
        /// </summary>
        public static string GetPopupAlertRule(Consignment con, long idUser, string extraOnLoadNote)
        {
            // A null client id becomes 0, and the rule query then looks for rules stored under
            // client 0.
            long idClient = con.IdClient.GetValueOrDefault(0);
            BusinessObjects.PopupAlertRulesCollection collPopupAlertRules =
                new PopupAlertRulesCollection();
            PopupAlertRulesQuery popupAlertRulesQuery = new PopupAlertRulesQuery();
            // Both conditions go into one Where call, so only this client's rules that also have
            // the enabled status are loaded.
            popupAlertRulesQuery.Where(popupAlertRulesQuery.IdClient == idClient,
                                       popupAlertRulesQuery.PopupAlertStatus == EnumExtensions.ToInt(PopupAlertStatus.Enabled));
            collPopupAlertRules.Load(popupAlertRulesQuery);
            // Returning here skips the import, client, export, user and suburb lookups below.
            if (collPopupAlertRules.Count <= 0)
                return string.Empty;

            var senderName = con.CustomerName;
            var consignmentNumber = con.ConsignmentNumber;
            // The client id and the import rule id each fall back to 0 when null.
            var importName = ImportRuleHelper.GetImportNameFromImportRule(con.IdClient.GetValueOrDefault(0),
                                                                          con.ConsignmentIdImportRule.
                                                                              GetValueOrDefault(0));
            var customerName = new ClientHelper().GetClientName(con.ConsignCustomerIdClient.GetValueOrDefault(0));
            var exportListTriggered = ExportHelper.CreateConsignmentExportListValue(con.IdConsignment);
            var driverName = string.Empty;
            var loginName = string.Empty;
            // Names are looked up only for a positive user id; otherwise they stay empty, and
            // rules that test them compare against "".
            if (idUser > 0)
            {
                loginName = new UserHelper().GetLoginUserName(idUser);
                driverName = new UserHelper().GetDisplayName(idUser);
            }

            var senderSuburb = "";
            var senderState = "";
            var receiverSuburb = "";
            var receiverState = "";

            // Receiver suburb and state stay empty when no suburb record comes back; the same
            // variable is then reused for the sender.
            var suburbAsEs = SuburbHelper.GetSuburb(con.ReceiverIdSuburb.GetValueOrDefault(0));
            if (suburbAsEs != null)
            {
                receiverState = suburbAsEs.State;
                receiverSuburb = suburbAsEs.Suburb;
            }

            suburbAsEs = SuburbHelper.GetSuburb(con.SenderIdSuburb.GetValueOrDefault(0));
            if (suburbAsEs != null)
            {
                senderState = suburbAsEs.State;
                senderSuburb = suburbAsEs.Suburb;
            }

            // Values are lowercased so rule logic is compared against lowercase text; each key may
            // be added only once, because Dictionary.Add throws on a duplicate.
            var dicValues = new Dictionary<string, object>();
            // A null pickup flag counts as not a pickup and gives "no".
            dicValues.Add(LogicRuleFields.PopupAlertRules.PickupRelated.ToString().ToLower(),
                          con.IsPickupRequest.GetValueOrDefault(false) ? "yes" : "no");
            dicValues.Add(LogicRuleFields.PopupAlertRules.CustomerIdentifier.ToString().ToLower(), senderName.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.ConsignmentNumber.ToString().ToLower(),
                          consignmentNumber.ToLower());


            dicValues.Add(LogicRuleFields.PopupAlertRules.CustomerNameClient.ToString().ToLower(),
                          customerName.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.ImportRuleName.ToString().ToLower(), importName.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.SenderName.ToString().ToLower(), con.SenderName.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.SenderSuburb.ToString().ToLower(), senderSuburb.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.ReceiverName.ToString().ToLower(), con.ReceiverName.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.ReceiverSuburb.ToString().ToLower(),
                          receiverSuburb.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.PickupSpecialInstructions.ToString().ToLower(),
                          con.PickupSpecialInstructions.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.DeliverySpecialInstructions.ToString().ToLower(),
                          con.SpecialInstructions.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.ExportRuleTriggered.ToString().ToLower(),
                          exportListTriggered.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.ServiceLevel.ToString(), con.ConsignmentServiceType.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.SenderState.ToString().ToLower(), senderState.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.ReceiverState.ToString().ToLower(), receiverState.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.DriverName.ToString(), driverName.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.LoginName.ToString(), loginName.ToLower());

            dicValues.Add(LogicRuleFields.PopupAlertRules.DeliveryBookingNotes.ToString().ToLower(), con.ConsignmentBookingReference.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.PickupBookingNotes.ToString().ToLower(), con.ConsignmentPickupBookingReference.ToLower());

            dicValues.Add(LogicRuleFields.PopupAlertRules.DeliveryPopupAlert.ToString().ToLower(), con.ConsignmentDriverPopupAlert.ToLower());
            dicValues.Add(LogicRuleFields.PopupAlertRules.PickupPopupAlert.ToString().ToLower(), con.PickupDriverPopupAlert.ToLower());
            
            // One logic tree is created here and reused for every rule in the loop.
            var logicTree = new LogicTree.LogicTree();

            // Each alert type has its own accumulator, built from "-"-prefixed notes joined by new
            // lines; each matching extra logic value is appended to the paired extra variable with
            // no separator.
            var ruleAlert = "";
            var ruleAWB = "";
            var ruleSPC = "";
            var ruleFLU = "";
            var rulePAC = "";
            var ruleRED = "";
            var ruleITL = "";
            var ruleSO = "";
            var ruleEC = "";
            var ruleCC = "";
            var ruleCA = "";
            var ruleSDNote = "";
            var ruleSDPhoto = "";
            var ruleAwbRead = "";
            var ruleRejected = "";
            var rulePreSignPhoto = "";

            var extraAlert = "";
            var extraAWB = "";
            var extraSPC = "";
            var extraFLU = "";
            var extraPAC = "";
            var extraRED = "";
            var extraITL = "";
            var extraSO = "";
            var extraEC = "";
            var extraCC = "";
            var extraCA = "";
            var extraSDNote = "";
            var extraSDPhoto = "";
            var extraAwbRead = "";
            var extraRejected = "";
            var extraPreSignPhoto = "";

            // Notes can carry this placeholder, which is replaced by the trimmed pickup
            // instructions for a pickup request and by the trimmed delivery instructions
            // otherwise.
            var psi = "[SPECIALINSTRUCTIONS]";
            var psiValue = con.IsPickupRequest.GetValueOrDefault(false)?con.PickupSpecialInstructions.Trim():con.SpecialInstructions.Trim();

            // Rules are visited in the order the collection loaded them, and that order sets the
            // order of notes inside each group.
            foreach (var popupAlertRule in collPopupAlertRules)
            {

                var logic = popupAlertRule.PopupAlertLogic;

                if (logicTree.IsMatch(dicValues, logic))
                {
                    // A matching rule whose note needs the placeholder is dropped when the chosen
                    // instructions are empty, so no note with a blank gap is shown.
                    if (popupAlertRule.PopupAlertNote.Contains(psi) && psiValue == string.Empty)
                    {
                        continue;
                    }

                    // Inside this else-if chain, the first type that matches wins, so a rule adds
                    // to at most one group; a type listed nowhere in the chain adds nothing.
                    if (popupAlertRule.PopupAlertType == PopupAlertType.MobileConsignmentEntry.ToString())
                    {
                        // Two matching notes "n1" and "n2" give "-n1", then "-n1" + NewLine +
                        // "-n2".
                        ruleAlert += (ruleAlert == string.Empty ? "-" : Environment.NewLine + "-") +
                                     popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraAlert += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType == PopupAlertType.ScanOntoLoadPage.ToString())
                    {
                        ruleAWB += (ruleAWB == string.Empty ? "-" : Environment.NewLine + "-") +
                                   popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraAWB += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType == PopupAlertType.ScanOntoSearchPage.ToString())
                    {
                        ruleSPC += (ruleSPC == string.Empty ? "-" : Environment.NewLine + "-") +
                                   popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraSPC += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType == PopupAlertType.ForceArrivalTimeConfirm.ToString())
                    {
                        ruleFLU += (ruleFLU == string.Empty ? "-" : Environment.NewLine + "-") +
                                   popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraFLU += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (!con.IsPickupRequest.GetValueOrDefault(false) &&
                             popupAlertRule.PopupAlertType == PopupAlertType.ForcePhoto.ToString())
                    {
                        rulePAC += (rulePAC == string.Empty ? "-" : Environment.NewLine + "-") +
                                   popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraPAC += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType ==
                             PopupAlertType.ForcePhotoLeftAsInstructed.ToString())
                    {
                        ruleRED += (ruleRED == string.Empty ? "-" : Environment.NewLine + "-") +
                                   popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraRED += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType == PopupAlertType.ForceSignOnPaper.ToString())
                    {
                        ruleITL += (ruleITL == string.Empty ? "-" : Environment.NewLine + "-") +
                                   popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraITL += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (con.IsPickupRequest.GetValueOrDefault(false) &&
                             popupAlertRule.PopupAlertType == PopupAlertType.ForcePhotoOnPickup.ToString())
                    {
                        rulePAC += (rulePAC == string.Empty ? "-" : Environment.NewLine + "-") +
                                   popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraPAC += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (!con.IsPickupRequest.GetValueOrDefault(false) &&
                             popupAlertRule.PopupAlertType == PopupAlertType.ForcePhotoOnRejected.ToString())
                    {
                        ruleRejected += (ruleRejected == string.Empty ? "-" : Environment.NewLine + "-") +
                                   popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraRejected += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType == PopupAlertType.ForcePhotoOnCardLeft.ToString())
                    {
                        ruleEC += (ruleEC == string.Empty ? "-" : Environment.NewLine + "-") +
                                  popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraEC += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType == PopupAlertType.ForcePhotoOnClosed.ToString())
                    {
                        ruleCC += (ruleCC == string.Empty ? "-" : Environment.NewLine + "-") +
                                  popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraCC += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType == PopupAlertType.ForcePhotoOnCheckAddress.ToString())
                    {
                        ruleCA += (ruleCA == string.Empty ? "-" : Environment.NewLine + "-") +
                                  popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraCA += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType == PopupAlertType.ForcePhotoOnLocationDrop.ToString())
                    {
                        ruleSO += (ruleSO == string.Empty ? "-" : Environment.NewLine + "-") +
                                  popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraSO += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType == PopupAlertType.ForcePhotoPreSign.ToString())
                    {
                        rulePreSignPhoto += (rulePreSignPhoto == string.Empty ? "-" : Environment.NewLine + "-") +
                                   popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraPreSignPhoto += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType == PopupAlertType.FormPreSign.ToString())
                    {
                        ruleSDNote += (ruleSDNote == string.Empty ? "-" : Environment.NewLine + "-") +
                                  popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraSDNote += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType == PopupAlertType.FormPostSign.ToString())
                    {
                        ruleSDPhoto += (ruleSDPhoto == string.Empty ? "-" : Environment.NewLine + "-") +
                                  popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraSDPhoto += popupAlertRule.PopupAlertExtraLogic;
                    }
                    else if (popupAlertRule.PopupAlertType == PopupAlertType.ForceDriverNotePreSign.ToString())
                    {
                        ruleAwbRead += (ruleAwbRead == string.Empty ? "-" : Environment.NewLine + "-") +
                                  popupAlertRule.PopupAlertNote.Replace(psi, psiValue);
                        extraAwbRead += popupAlertRule.PopupAlertExtraLogic;
                    }
                }
            }

            // Building these five queries does not run them; each one runs only when
            // GetRecordCount is called below. Each query matches devices whose current user is
            // idUser and whose current version reaches a threshold, and the thresholds rise from
            // query5 up to query1.
            DeviceQuery deviceQuery5 = new DeviceQuery();
            deviceQuery5.Where(deviceQuery5.DeviceCurrentIdUser == idUser,
                              deviceQuery5.DeviceCurrentVersion >= 207);

            DeviceQuery deviceQuery4 = new DeviceQuery();
            deviceQuery4.Where(deviceQuery4.DeviceCurrentIdUser == idUser,
                              deviceQuery4.DeviceCurrentVersion >= 208);

            DeviceQuery deviceQuery3 = new DeviceQuery();
            deviceQuery3.Where(deviceQuery3.DeviceCurrentIdUser == idUser,
                              deviceQuery3.DeviceCurrentVersion >= 209);

            DeviceQuery deviceQuery2 = new DeviceQuery();
            deviceQuery2.Where(deviceQuery2.DeviceCurrentIdUser == idUser,
                              deviceQuery2.DeviceCurrentVersion >= 235);

            DeviceQuery deviceQuery1 = new DeviceQuery();
            deviceQuery1.Where(deviceQuery1.DeviceCurrentIdUser == idUser,
                              deviceQuery1.DeviceCurrentVersion >= 239);

            var usedV5 = false;
            var usedV4 = false;
            var usedV3 = false;
            var usedV2 = false;
            var usedV1 = false;

            // Since query1 has the highest threshold, a device that matches it also meets every
            // lower one, so a true usedV1 sets every flag. The count runs only when a FormPostSign
            // note matched.
            if(ruleSDPhoto != string.Empty)
            {
                usedV1 = deviceQuery1.GetRecordCount() > 0;
                usedV2 = usedV1;
                usedV3 = usedV1;
                usedV4 = usedV1;
                usedV5 = usedV1;
            }

            // query2 runs only when usedV1 is still false and a ForceDriverNotePreSign note
            // matched; otherwise usedV2 keeps the value set above.
            if (!usedV1 && ruleAwbRead != string.Empty)
            {
                usedV2 = deviceQuery2.GetRecordCount() > 0;
            }

            // When usedV2 is false, the lower thresholds are tried in falling order and the search
            // stops at the first device found, so it runs at most three more counts. Example: a
            // device at version 208 with neither the FormPostSign nor the ForceDriverNotePreSign
            // notes gives usedV3 false (208 < 209), usedV4 true and usedV5 true.
            if (usedV2)
            {
                usedV3 = true;
                usedV4 = true;
                usedV5 = true;
            }
            else
            {
                usedV3 = deviceQuery3.GetRecordCount() > 0;
                if (usedV3)
                {
                    usedV4 = true;
                    usedV5 = true;
                }
                else
                {
                    usedV4 = deviceQuery4.GetRecordCount() > 0;
                    if (usedV4)
                    {
                        usedV5 = true;
                    }
                    else
                    {
                        usedV5 = deviceQuery5.GetRecordCount() > 0;
                    }
                }

            }

            // Mobile-entry notes start the result with no tag around them.
            var browserFmt = ruleAlert;

            // Tags are appended only when some group other than mobile entry, or the extra load
            // note, has text; each block below also checks its own group.
            if (ruleAWB != string.Empty || rulePAC != string.Empty ||
                ruleRED != string.Empty || ruleITL != string.Empty ||
                ruleSPC != string.Empty || ruleFLU != string.Empty ||
                ruleEC != string.Empty || ruleCC != string.Empty ||
                ruleCA != string.Empty || ruleSO != string.Empty ||
                ruleRejected != string.Empty || rulePreSignPhoto != string.Empty ||
                extraOnLoadNote != string.Empty || ruleAwbRead != string.Empty || ruleSDPhoto != string.Empty
                || ruleSDNote != string.Empty)
            {
                //tag separator is |
                if (ruleFLU != string.Empty)
                {
                    // Each section takes the form "|X|text|XX|". When usedV3 is true and extra
                    // logic exists, "~" and that logic follow the text, e.g. notes "-n1" with
                    // extra "x" give "|A|-n1~x|AA|".
                    browserFmt += string.Format("|A|{0}|AA|",ruleFLU + (usedV3 && extraFLU != string.Empty ? "~" + extraFLU : ""));
                }

                if (rulePAC != string.Empty)
                {
                    // The PAC section may hold notes from both ForcePhoto and ForcePhotoOnPickup
                    // rules, though for one consignment only one of the two can match.
                    browserFmt += string.Format("|P|{0}|PP|",rulePAC + (usedV3 && extraPAC != string.Empty ? "~" + extraPAC : ""));
                }

                if (ruleRED != string.Empty)
                {
                    browserFmt += string.Format("|I|{0}|II|",ruleRED + (usedV3 && extraRED != string.Empty ? "~" + extraRED : ""));
                }

                if (ruleITL != string.Empty)
                {
                    browserFmt += string.Format("|S|{0}|SS|", ruleITL + (usedV3 && extraITL != string.Empty ? "~" + extraITL : ""));
                }
                
                // The load section joins the rule notes and extraOnLoadNote with " and ", and its
                // extra logic is never appended.
                if (ruleAWB != string.Empty || extraOnLoadNote != string.Empty)
                {
                    string loadNote = ruleAWB;

                    if (extraOnLoadNote != string.Empty)
                    {
                        loadNote += (loadNote == string.Empty ? "" : " and ") + extraOnLoadNote;
                    }

                    // A load note that is only whitespace is left out, and any section that is
                    // written is trimmed first.
                    if (loadNote.Trim() != string.Empty)
                    {
                        browserFmt += string.Format("|L|{0}|LL|",loadNote.Trim());
                    }
                }

                // This search-page section has no device gate, like the A, P, I, S and L sections.
                if (ruleSPC != string.Empty)
                {
                    browserFmt += string.Format("|C|{0}|CC|",ruleSPC + (usedV3 && extraSPC != string.Empty ? "~" + extraSPC : ""));
                }

                // Rejected, card-left, closed, check-address and location-drop sections need
                // usedV5; when it is false their notes are silently dropped. With the version 208
                // example above, all of them appear, but without extra logic, since usedV3 is
                // false.
                if (ruleRejected != string.Empty && usedV5)
                {
                    browserFmt += string.Format("|R|{0}|RR|", ruleRejected + (usedV3 && extraRejected != string.Empty ? "~" + extraRejected : ""));
                }
                
                if (ruleEC != string.Empty && usedV5)
                {
                    browserFmt += string.Format("|E|{0}|EE|",ruleEC + (usedV3 && extraEC != string.Empty ? "~" + extraEC : ""));
                }

                if (ruleCC != string.Empty && usedV5)
                {
                    browserFmt += string.Format("|T|{0}|TT|", ruleCC + (usedV3 && extraCC != string.Empty ? "~" + extraCC : ""));
                }

                if (ruleCA != string.Empty && usedV5)
                {
                    browserFmt += string.Format("|B|{0}|BB|",ruleCA + (usedV3 && extraCA != string.Empty ? "~" + extraCA : ""));
                }

                if (ruleSO != string.Empty && usedV5)
                {
                    browserFmt += string.Format("|D|{0}|DD|",ruleSO + (usedV3 && extraSO != string.Empty ? "~" + extraSO : ""));
                }

                // Pre-sign photo needs usedV4, so a device at version 207 alone does not get this
                // section.
                if (rulePreSignPhoto != string.Empty && usedV4)
                {
                    browserFmt += string.Format("|F|{0}|FF|",rulePreSignPhoto + (usedV3 && extraPreSignPhoto != string.Empty ? "~" + extraPreSignPhoto : ""));
                }

                // This block runs only when usedV3 is true, so the inner usedV3 check always
                // passes here.
                if (ruleSDNote != string.Empty && usedV3)
                {
                    browserFmt += string.Format("|G|{0}|GG|", ruleSDNote + (usedV3 && extraSDNote != string.Empty ? "~" + extraSDNote : ""));
                }

                // usedV2 can be true only when a ForceDriverNotePreSign note or a FormPostSign
                // note matched and query2 or query1 found a device.
                if (ruleAwbRead != string.Empty && usedV2)
                {
                    browserFmt += string.Format("|N|{0}|NN|", ruleAwbRead + (usedV3 && extraAwbRead != string.Empty ? "~" + extraAwbRead : ""));
                }
                
                // This section needs usedV1, and its extra logic depends on usedV1 instead of
                // usedV3.
                if (ruleSDPhoto != string.Empty && usedV1)
                {
                    //keep V1 format
                    browserFmt += string.Format("|H|{0}|HH|", ruleSDPhoto + (usedV1 && extraSDPhoto != string.Empty ? "~" + extraSDPhoto : ""));
                }
            }

            // Trim removes the surrounding whitespace and new lines, so if nothing matched and no
            // extra load note was passed, the result is empty.
            return browserFmt.Trim();
        }

    }
}
