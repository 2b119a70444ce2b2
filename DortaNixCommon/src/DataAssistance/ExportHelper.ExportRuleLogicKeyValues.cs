/*
 * PopulateLogicKeyValues fills one dictionary through four local helpers. add lower-cases both key
 * and value; addTag keeps the case; name and code look up a client and give "" for a non-positive
 * id. The Invoice branch fills its fields and returns. The Pod branch fills the pod fields, loads
 * the pod's consignment and then shares the consignment block, leaving after two Pod-only keys.
 * The Consignments rule uses data[0] directly in that block. data[0] is read without a length
 * check, so data must hold at least one item.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ExportHelper
    {
        /// <summary>
        /// Fills lookup values for an export rule type from the row in data[0]: a Consignment for
        /// Consignments, a ConsignmentPod (with its consignment) for Pod, an Invoice for Invoice.
        /// Keys are the field names of LogicRuleFields.ExportConsignments, ExportPod or ExportInvoice,
        /// lower-cased with lower-cased values, as for ManifestGeneral; the data filter tags keep
        /// their case. Only fields held on the row, its suburbs and its customer and agent are
        /// filled. Any other rule type returns an empty dictionary.
        /// </summary>
        public static Dictionary<string, object> PopulateLogicKeyValues(ExportRuleType exportRuleType, params object[] data)
        {
            var keyValues = new Dictionary<string, object>();
            // add writes through the indexer, so a repeated key overwrites the earlier value. A
            // null value becomes "". Other values go through Convert.ToString in the current
            // culture, so true becomes "true" and a decimal uses the current culture's separator.
            Action<object, object> add = (field, value) => keyValues[field.ToString().ToLower()] = (Convert.ToString(value) ?? string.Empty).ToLower();
            // addTag keys on the field name without lower-casing and stores the tag as returned;
            // an id of 0 or below stores "".
            Action<object, long> addTag = (field, idClient) => keyValues[field.ToString()] = idClient > 0 ? new ClientHelper().GetClientDataFilterTag(idClient) : string.Empty;
            // Each call to name or code creates a new ClientHelper and performs its own lookup.
            Func<long, string> name = idClient => idClient > 0 ? new ClientHelper().GetClientName(idClient) : string.Empty;
            Func<long, string> code = idClient => idClient > 0 ? new ClientHelper().GetClientCustomerCode(idClient) : string.Empty;

            // An Invoice rule whose data[0] is not an Invoice falls through and reaches the final
            // check below, which returns an empty dictionary.
            if (exportRuleType == ExportRuleType.Invoice && data[0] is Invoice)
            {
                var invoice = (Invoice)data[0];
                // One id serves as either the customer or the agent, depending on
                // CustomerAgentLimit.
                long idCustomerAgent = invoice.CustomerAgentIdClient.GetValueOrDefault(0);
                // When isAgent is true, the customer name and tag are "" and the agent name and
                // tag are filled; otherwise the reverse holds.
                bool isAgent = invoice.CustomerAgentLimit == CustomerAgentLimit.Agent.ToInt();
                add(LogicRuleFields.ExportInvoice.CustomerNameClient, isAgent ? string.Empty : name(idCustomerAgent));
                add(LogicRuleFields.ExportInvoice.AgentNameClient, isAgent ? name(idCustomerAgent) : string.Empty);
                addTag(LogicRuleFields.ExportInvoice.CustomerDataFilterTag, isAgent ? 0 : idCustomerAgent);
                addTag(LogicRuleFields.ExportInvoice.AgentDataFilterTag, isAgent ? idCustomerAgent : 0);
                add(LogicRuleFields.ExportInvoice.InvoiceNumber, invoice.InvoiceNumber);
                add(LogicRuleFields.ExportInvoice.InvoiceType, invoice.InvoiceType);
                add(LogicRuleFields.ExportInvoice.InvoiceBaseTotal, invoice.InvoiceBaseTotal);
                add(LogicRuleFields.ExportInvoice.InvoiceGrandTotal, invoice.InvoiceGrandTotal);
                // The status is converted to its enum, so the stored value is the member name
                // lower-cased, not the number.
                add(LogicRuleFields.ExportInvoice.InvoiceState, invoice.InvoiceStatus.ToEnum<InvoiceStatus>());
                return keyValues;
            }

            // At most one of these two casts can be non-null.
            var pod = data[0] as ConsignmentPod;
            var con = data[0] as Consignment;
            if (exportRuleType == ExportRuleType.Pod && pod != null)
            {
                // A pod with no consignment id tries key 0. When the load fails, con becomes null,
                // and only the five pod keys are returned.
                con = new Consignment();
                if (!con.LoadByPrimaryKey(pod.IdConsignment.GetValueOrDefault(0)))
                {
                    con = null;
                }
                add(LogicRuleFields.ExportPod.PodType, pod.ConsignmentPodType);
                add(LogicRuleFields.ExportPod.PodTag, pod.ConsignmentPodTag);
                add(LogicRuleFields.ExportPod.ApiImportTagConsignmentPod, pod.ConsignmentPodApiImportTag);
                add(LogicRuleFields.ExportPod.SignatureCoords, pod.ConsignmentPodSignatureCoords);
                // A null PickupRelated is stored as "false".
                add(LogicRuleFields.ExportPod.PickupRelated, pod.ConsignmentPodPickupRelated.GetValueOrDefault(false));
            }
            else if (exportRuleType != ExportRuleType.Consignments)
            {
                // The Consignments rule continues with con from data[0], which is null when
                // data[0] is not a Consignment, so the result stays empty.
                return keyValues;
            }

            if (con != null)
            {
                // Null ids become 0. A customer id of 0 gives an empty name, code and tag, and a
                // suburb lookup that returns null gives empty suburb, state and postcode values.
                long idCustomer = con.ConsignCustomerIdClient.GetValueOrDefault(0);
                Suburbs sender = SuburbHelper.GetSuburb(con.SenderIdSuburb.GetValueOrDefault(0));
                Suburbs receiver = SuburbHelper.GetSuburb(con.ReceiverIdSuburb.GetValueOrDefault(0));
                // Both enums name these fields alike, so the ExportConsignments names serve for Pod too.
                add(LogicRuleFields.ExportConsignments.ConsignmentNumber, con.ConsignmentNumber);
                add(LogicRuleFields.ExportConsignments.CustomerNameClient, name(idCustomer));
                add(LogicRuleFields.ExportConsignments.CustomerCode, code(idCustomer));
                addTag(LogicRuleFields.ExportConsignments.CustomerDataFilterTag, idCustomer);
                add(LogicRuleFields.ExportConsignments.SendersName, con.SenderName);
                add(LogicRuleFields.ExportConsignments.ReceiversName, con.ReceiverName);
                add(LogicRuleFields.ExportConsignments.SenderAddress1, con.SenderAddress);
                add(LogicRuleFields.ExportConsignments.ReceiverAddress1, con.ReceiverAddress);
                add(LogicRuleFields.ExportConsignments.SenderAddress2, con.SenderAddress2);
                add(LogicRuleFields.ExportConsignments.ReceiverAddress2, con.ReceiverAddress2);
                add(LogicRuleFields.ExportConsignments.SenderSuburb, sender == null ? string.Empty : sender.Suburb);
                add(LogicRuleFields.ExportConsignments.ReceiverSuburb, receiver == null ? string.Empty : receiver.Suburb);
                add(LogicRuleFields.ExportConsignments.SenderState, sender == null ? string.Empty : sender.State);
                add(LogicRuleFields.ExportConsignments.ReceiverState, receiver == null ? string.Empty : receiver.State);
                add(LogicRuleFields.ExportConsignments.SenderPostcode, sender == null ? string.Empty : sender.Postcode);
                add(LogicRuleFields.ExportConsignments.ReceiverPostcode, receiver == null ? string.Empty : receiver.Postcode);
                add(LogicRuleFields.ExportConsignments.ServiceLevel, con.ConsignmentServiceType);
                // Pod rules return here, so the consignment-only keys below never appear for Pod.
                if (exportRuleType == ExportRuleType.Pod)
                {
                    add(LogicRuleFields.ExportPod.ApiImportTagConsignment, con.ConsignmentApiImportTag);
                    add(LogicRuleFields.ExportPod.ConsignmentStatus, con.ConsignmentStatus);
                    return keyValues;
                }
                add(LogicRuleFields.ExportConsignments.ConsignmentApiImportTag, con.ConsignmentApiImportTag);
                // A null IsPickupRequest is stored as "false", matching the Pod PickupRelated
                // value.
                add(LogicRuleFields.ExportConsignments.PickupRelated, con.IsPickupRequest.GetValueOrDefault(false));
                add(LogicRuleFields.ExportConsignments.SenderReference, con.SenderReference);
                add(LogicRuleFields.ExportConsignments.ReceiverReference, con.ReceiverReference);
                add(LogicRuleFields.ExportConsignments.ConsignmentReferenceOther, con.ConsignmentOtherReferences);
                add(LogicRuleFields.ExportConsignments.DeliverySpecialInstructions, con.SpecialInstructions);
                // Null totals are stored as "". Other totals are formatted in the current culture
                // before lower-casing.
                add(LogicRuleFields.ExportConsignments.TotalQty, con.ConsignmentTotalQty);
                add(LogicRuleFields.ExportConsignments.TotalWeight, con.ConsignmentTotalWeight);
                add(LogicRuleFields.ExportConsignments.TotalCubic, con.ConsignmentTotalCubic);
            }

            return keyValues;
        }
    }
}
