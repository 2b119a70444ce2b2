/*
 * Fills the child part of one export row for different kinds of source record. Most of the event
 * methods take the record's consignment or order id, build a single-row list through
 * PopulateConsignmentList or PopulateOrderList, and merge the first result's DataRow values and
 * ChildObject tables into the passed dto. The price, ticket, consignment and row-summary methods
 * build their child tables directly with GetFieldMappingsGeneric and PopulateData. The same
 * formatHelper is passed along every path; its template text and related-consignment lookup decide
 * which queries run. Entries are merged with Add rather than the indexer, so the dto is expected
 * not to hold these keys yet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.UI;
using System.Xml.Serialization;
using BusinessObjects;
using CsvHelper;
using EntitySpaces.DynamicQuery;
using Newtonsoft.Json;
using DortaNix.Common.Enumerator;
using System.Data;
using DortaNix.Common.Dto;
using static DortaNix.Common.Enumerator.ExportFields;
using TvSys=BusinessObjects;

namespace DortaNix.Common.DataAssistance
{
    public partial class ExportHelper
    {
        /// <summary>
        /// A null IdConsignment becomes 0 and the lookup still runs with 0. If several rows come
        /// back, only the first is merged; if none do, the dto is left unchanged.
        /// </summary>
        private static void PopulateChildConsignmentImageEventData(TvSys.ConsignmentImage image,
            Dto.ExportKeyValuesRowDto dto, Dto.MergeDataFormatHelperDto formatHelper)
        {
            var scanData = PopulateConsignmentList(new List<long>() { image.IdConsignment.GetValueOrDefault(0) },
                formatHelper);
            if (scanData.Count > 0)
            {
                foreach (var key in scanData[0].DataRow.Keys)
                {
                    dto.DataRow.Add(key, scanData[0].DataRow[key]);
                }

                foreach (var key in scanData[0].ChildObject.Keys)
                {
                    dto.ChildObject.Add(key, scanData[0].ChildObject[key]);
                }
            }
        }

        /// <summary>
        /// Same merge as the image event: the charge's consignment is resolved by id and its first
        /// exported row is folded into the dto.
        /// </summary>
        private static void PopulateChildConsignmentExtraChargeEventData(
            TvSys.ConsignmentExtraCharge extra, Dto.ExportKeyValuesRowDto dto,
            Dto.MergeDataFormatHelperDto formatHelper)
        {
            var scanData = PopulateConsignmentList(new List<long>() { extra.IdConsignment.GetValueOrDefault(0) },
                formatHelper);
            if (scanData.Count > 0)
            {
                foreach (var key in scanData[0].DataRow.Keys)
                {
                    dto.DataRow.Add(key, scanData[0].DataRow[key]);
                }

                foreach (var key in scanData[0].ChildObject.Keys)
                {
                    dto.ChildObject.Add(key, scanData[0].ChildObject[key]);
                }
            }
        }

        /// <summary>
        /// Same merge for a proof-of-delivery record, keyed by its IdConsignment.
        /// </summary>
        private static void PopulateChildConsignmentPodEventData(TvSys.ConsignmentPod pod,
            Dto.ExportKeyValuesRowDto dto, Dto.MergeDataFormatHelperDto formatHelper)
        {
            var scanData = PopulateConsignmentList(new List<long>() { pod.IdConsignment.GetValueOrDefault(0) },
                formatHelper);
            if (scanData.Count > 0)
            {
                foreach (var key in scanData[0].DataRow.Keys)
                {
                    dto.DataRow.Add(key, scanData[0].DataRow[key]);
                }

                foreach (var key in scanData[0].ChildObject.Keys)
                {
                    dto.ChildObject.Add(key, scanData[0].ChildObject[key]);
                }
            }
        }

        /// <summary>
        /// Uses PopulateOrderList instead of the consignment list, so the merged keys and child
        /// tables are order fields.
        /// </summary>
        private static void PopulateChildOrderStatusChangeEventData(TvSys.OrderStatusChange statusChange,
            Dto.ExportKeyValuesRowDto dto, Dto.MergeDataFormatHelperDto formatHelper)
        {
            var scanData = PopulateOrderList(new List<long>() { statusChange.IdOrder.GetValueOrDefault(0) },
                formatHelper);
            if (scanData.Count > 0)
            {
                foreach (var key in scanData[0].DataRow.Keys)
                {
                    dto.DataRow.Add(key, scanData[0].DataRow[key]);
                }

                foreach (var key in scanData[0].ChildObject.Keys)
                {
                    dto.ChildObject.Add(key, scanData[0].ChildObject[key]);
                }
            }
        }

        /// <summary>
        /// Same consignment merge, keyed by the status change's IdConsignment.
        /// </summary>
        private static void PopulateChildConsignmentStatusChangeEventData(
            TvSys.ConsignmentStatusChange statusChange, Dto.ExportKeyValuesRowDto dto,
            Dto.MergeDataFormatHelperDto formatHelper)
        {
            var scanData = PopulateConsignmentList(
                new List<long>() { statusChange.IdConsignment.GetValueOrDefault(0) }, formatHelper);
            if (scanData.Count > 0)
            {
                foreach (var key in scanData[0].DataRow.Keys)
                {
                    dto.DataRow.Add(key, scanData[0].DataRow[key]);
                }

                foreach (var key in scanData[0].ChildObject.Keys)
                {
                    dto.ChildObject.Add(key, scanData[0].ChildObject[key]);
                }
            }
        }

        /// <summary>
        /// Unlike the other events, a scan may have no consignment. The dto then still gets every
        /// consignment key, with blank values, so template placeholders resolve to empty text.
        /// </summary>
        private static void PopulateChildScanEventData(TvSys.ScanEvent scanEvent,
            Dto.ExportKeyValuesRowDto dto, Dto.MergeDataFormatHelperDto formatHelper)
        {
            var scanData = new List<Dto.ExportKeyValuesRowDto>();
            // The related-consignment lookup is checked first, even for an id of 0, so a lookup
            // entry under 0 is still used.
            if (formatHelper.RelatedConLookup.ContainsKey(scanEvent.IdConsignment.GetValueOrDefault(0)))
            {
                // The lookup supplies the list passed to this overload, together with an empty
                // string list.
                scanData = PopulateConsignmentList(
                    formatHelper.RelatedConLookup[scanEvent.IdConsignment.GetValueOrDefault(0)], new List<string>(),
                    formatHelper);
            }
            else if (scanEvent.IdConsignment.GetValueOrDefault(0) > 0)
            {
                // Reached only for a positive id with no lookup entry. A null or zero id skips the
                // query and ends in the blank branch below.
                scanData = PopulateConsignmentList(
                    new List<long>() { scanEvent.IdConsignment.GetValueOrDefault(0) }, formatHelper);
            }

            // Example: a scan with null IdConsignment and no lookup entry for 0 runs no query,
            // leaves scanData empty and takes the else branch.
            if (scanData.Count > 0)
            {
                foreach (var key in scanData[0].DataRow.Keys)
                {
                    dto.DataRow.Add(key, scanData[0].DataRow[key]);
                }

                foreach (var key in scanData[0].ChildObject.Keys)
                {
                    dto.ChildObject.Add(key, scanData[0].ChildObject[key]);
                }
            }
            //Populate empty fields if consignment not related
            else
            {
                // One blank value per consignment export field, so the row has the same shape as a
                // populated one.
                foreach (var key in GetFieldMappingsGeneric(typeof(ConsigmentExportFields)).Keys)
                {
                    dto.DataRow.Add(key, new Dto.ExportValueDto(formatHelper) { KeyName = key, Value = "" });
                }

                var childFieldMapping = GetFieldMappingsGeneric(typeof(ConsignmentRowItemExportFields));
                var resultList = new List<Dto.ExportKeyValuesRowDto>();

                var innerResult = new Dto.ExportKeyValuesRowDto();
                foreach (var key in childFieldMapping.Keys)
                {
                    innerResult.DataRow.Add(key, new Dto.ExportValueDto(formatHelper) { KeyName = key, Value = "" });
                }

                resultList.Add(innerResult);
                // The row-items table gets a single blank row, not an empty list, so anything
                // iterating that table still sees one row of empty fields.
                dto.ChildObject.Add(ExportXmlChildTableNames.ConsignmentRowItems.ToString(), resultList);
            }
        }

        /// <summary>
        /// Adds five child tables: all price details, then the same rows split into base,
        /// additional service, levy and tax. For consignment prices it also merges the
        /// consignment's fields.
        /// </summary>
        private static void PopulateChildPriceData(TvSys.Price Price, Dto.ExportKeyValuesRowDto dto,
            Dto.MergeDataFormatHelperDto formatHelper)
        {
            var child = new List<Dto.ExportKeyValuesRowDto>();
            var childFieldMapping = GetFieldMappingsGeneric(typeof(PriceDetailExportFields));

            // Every detail row lands in PriceDetail, whatever its type.
            PopulateData(Price.PriceDetailCollectionByIdPrice, child, childFieldMapping, formatHelper);
            dto.ChildObject.Add(ExportXmlChildTableNames.PriceDetail.ToString(), child);

            var base1 = new List<Dto.ExportKeyValuesRowDto>();
            var additional = new List<Dto.ExportKeyValuesRowDto>();
            var levy = new List<Dto.ExportKeyValuesRowDto>();
            var tax = new List<Dto.ExportKeyValuesRowDto>();
            // Rows without a PriceDetailType field, or with a type outside the four below, stay
            // only in the PriceDetail table.
            foreach (var row in child)
            {
                if (row.DataRow.ContainsKey(PriceDetailExportFields.PriceDetailType.ToString()))
                {
                    // The stored value is converted to text and parsed back to the enum, so the
                    // comparison works whatever value type PopulateData stored.
                    var type =
                        row.DataRow[PriceDetailExportFields.PriceDetailType.ToString()].Value.ToString()
                            .ToEnum<PriceDetailType>();
                    if (type == PriceDetailType.Base)
                    {
                        base1.Add(row);
                    }
                    else if (type == PriceDetailType.AdditionalService)
                    {
                        additional.Add(row);
                    }
                    else if (type == PriceDetailType.Levy)
                    {
                        levy.Add(row);
                    }
                    else if (type == PriceDetailType.Tax)
                    {
                        tax.Add(row);
                    }
                }
            }

            // All four tables are added even when empty, so the same keys exist on every price
            // row.
            dto.ChildObject.Add(ExportXmlChildTableNames.PriceDetailBase.ToString(), base1);
            dto.ChildObject.Add(ExportXmlChildTableNames.PriceDetailAdditional.ToString(), additional);
            dto.ChildObject.Add(ExportXmlChildTableNames.PriceDetailLevy.ToString(), levy);
            dto.ChildObject.Add(ExportXmlChildTableNames.PriceDetailTax.ToString(), tax);

            // Only for consignment prices is PriceForeignID used as a consignment id. Prices for
            // other tables get the detail tables but no consignment fields.
            if (Price.PriceDataTable == PriceDataTable.Consignment.ToInt())
            {
                var scanData = PopulateConsignmentList(new List<long>() { Price.PriceForeignID.GetValueOrDefault(0) },
                    formatHelper);

                if (scanData.Count > 0)
                {
                    foreach (var key in scanData[0].DataRow.Keys)
                    {
                        dto.DataRow.Add(key, scanData[0].DataRow[key]);
                    }

                    foreach (var key in scanData[0].ChildObject.Keys)
                    {
                        dto.ChildObject.Add(key, scanData[0].ChildObject[key]);
                    }
                }
            }
        }

        /// <summary>
        /// A note with no parent ticket adds nothing. Otherwise the work is passed to the ticket
        /// overload of the same name.
        /// </summary>
        private static void PopulateChildCustomerServiceTicketNote(TvSys.CustomerServiceTicketNotes notes,
            Dto.ExportKeyValuesRowDto dto, Dto.MergeDataFormatHelperDto formatHelper)
        {
            var ticket = notes.UpToCustomerServiceTicketByIdCustomerServiceTicket;
            if (ticket is null)
            {
                return;
            }

            PopulateChildCustomerServiceTicketNote(ticket, dto, formatHelper);
        }

        /// <summary>
        /// Adds one child table for the record the ticket points at, chosen by its table code. A
        /// missing or non-positive table code or foreign key adds nothing.
        /// </summary>
        private static void PopulateChildCustomerServiceTicketNote(TvSys.CustomerServiceTicket ticket,
            Dto.ExportKeyValuesRowDto dto, Dto.MergeDataFormatHelperDto formatHelper)
        {
            if (ticket.CustomerServiceTicketTable.GetValueOrDefault(0) > 0)
            {
                if (ticket.CustomerServiceTicketFK.GetValueOrDefault(0) > 0)
                {
                    var ticketTable =
                        ticket.CustomerServiceTicketTable.GetValueOrDefault(0)
                            .ToEnum<CustomerServiceTicketTable>();
                    // Only consignment and invoice targets are handled; any other table value
                    // leaves the dto unchanged.
                    if (ticketTable == CustomerServiceTicketTable.Consignment)
                    {
                        TvSys.ConsignmentCollection collection = new TvSys.ConsignmentCollection();
                        var query = new TvSys.ConsignmentQuery();
                        // The foreign key is matched against the consignment primary key, so at
                        // most one row is expected.
                        query.Where(query.IdConsignment.Equal(ticket.CustomerServiceTicketFK.GetValueOrDefault(0)));
                        collection.Load(query);
                        // The Consignments table is added only when the load finds a row. A
                        // dangling key leaves the table absent, not empty.
                        if (collection.Count > 0)
                        {
                            var resultList = new List<Dto.ExportKeyValuesRowDto>();
                            var fieldMapping = GetFieldMappingsGeneric(typeof(ConsigmentExportFields));

                            PopulateData(collection, resultList, fieldMapping, formatHelper);

                            dto.ChildObject.Add(ExportXmlChildTableNames.Consignments.ToString(), resultList);
                        }
                    }
                    else if (ticketTable == CustomerServiceTicketTable.Invoice)
                    {
                        var invoices = new TvSys.InvoiceCollection();
                        var query = new TvSys.InvoiceQuery();
                        // Same pattern for invoices: the foreign key is read as an invoice id, and
                        // the Invoices table is added only if a row loads.
                        query.Where(query.IdInvoice.Equal(ticket.CustomerServiceTicketFK.GetValueOrDefault(0)));
                        invoices.Load(query);
                        if (invoices.Count > 0)
                        {
                            var resultList = new List<Dto.ExportKeyValuesRowDto>();
                            var fieldMapping = GetFieldMappingsGeneric(typeof(InvoiceExportFields));

                            PopulateData(invoices, resultList, fieldMapping, formatHelper);

                            dto.ChildObject.Add(ExportXmlChildTableNames.Invoices.ToString(), resultList);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Row items are always added, even as an empty list. The equipment table adds an extra
        /// query and is built only when the template asks for it.
        /// </summary>
        private static void PopulateChildConsignmentData(TvSys.Consignment consignment,
            Dto.ExportKeyValuesRowDto dto, Dto.MergeDataFormatHelperDto formatHelper)
        {
            var resultList = new List<Dto.ExportKeyValuesRowDto>();
            var fieldMapping = GetFieldMappingsGeneric(typeof(ConsignmentRowItemExportFields));

            PopulateData(consignment.ConsignmentRowSummaryCollectionByIdConsignment, resultList, fieldMapping,
                formatHelper);

            dto.ChildObject.Add(ExportXmlChildTableNames.ConsignmentRowItems.ToString(), resultList);

            //Populate only if explicitely required
            if (formatHelper.TemplateData.Contains("consignment.Equipment)"))
            {
                // The check is a plain substring match on the template text, including the closing
                // parenthesis, so a template that names equipment another way does not trigger
                // this query.
                resultList = new List<Dto.ExportKeyValuesRowDto>();
                fieldMapping = GetFieldMappingsGeneric(typeof(EquipmentExportFields));

                var coll = new TvSys.EquipmentConsignmentQuery("q");
                // Only equipment links for this consignment with status Active or
                // ActivePendingAutoTransactionCheck are included.
                coll.Where(coll.EquipmentIdConsignment.Equal(consignment.IdConsignment),
                    coll.Or(coll.EquipmentConsignmentStatus.Equal(EquipmentConsignmentStatus.Active.ToInt()),
                        coll.EquipmentConsignmentStatus.Equal(
                            EquipmentConsignmentStatus.ActivePendingAutoTransactionCheck.ToInt())));

                var qType = new TvSys.EquipmentTypeQuery("q2");
                // A left join, so equipment links without a matching type row are still returned,
                // just without type names.
                coll.LeftJoin(qType).On(coll.IdEquipmentType.Equal(qType.IdEquipmentType));
                // Only the two type names and the count are selected, so the loaded rows carry
                // just these columns.
                coll.Select(qType.EquipmentName, qType.EquipmentNameShort, coll.EquipmentConsignmentCount);

                var rowCollection = new TvSys.EquipmentConsignmentCollection();
                rowCollection.Load(coll);

                PopulateData(rowCollection, resultList, fieldMapping, formatHelper);

                dto.ChildObject.Add(ExportXmlChildTableNames.Equipment.ToString(), resultList);
            }
        }

        /// <summary>
        /// Lists the items of one consignment row summary as a Barcodes child table. The table is
        /// added even when there are no items.
        /// </summary>
        private static void PopulateChildConsignmentBarcodeData(TvSys.ConsignmentRowSummary consignmentRow,
            Dto.ExportKeyValuesRowDto dto, Dto.MergeDataFormatHelperDto formatHelper)
        {
            var resultList = new List<Dto.ExportKeyValuesRowDto>();
            var fieldMapping = GetFieldMappingsGeneric(typeof(ConsignmentBarcodeExportFields));
            PopulateData(consignmentRow.ConsignmentItemCollectionByIdConsignmentRowSummary, resultList,
                fieldMapping, formatHelper);
            dto.ChildObject.Add(ExportXmlChildTableNames.Barcodes.ToString(), resultList);
        }
    }
}
