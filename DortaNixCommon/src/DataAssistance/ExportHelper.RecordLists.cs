/*
 * Turns lists of record ids into export rows for prices, orders, consignments, runsheets, invoices
 * and manifests. Each id-based method builds an EntitySpaces dynamic query with left joins to
 * related tables and loads it into a collection. It then passes that collection, together with the
 * field mappings that GetFieldMappingsGeneric reads from the matching ExportFields type, to
 * PopulateData, which fills the caller's row list using formatHelper. Price export stages its ids
 * in a temp table that is deleted only after the load. Consignment export can select by manifest
 * instead of by ids, can limit rows to customer names, and prefetches row summaries and items
 * under the same filters as their parent consignments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using BusinessObjects;
using CsvHelper;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Linq;
using DataAccess;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public partial class ExportHelper
    {
        /// <summary>
        /// Loads the prices whose ids are in idPriceList, skipping deleted and rejected ones,
        /// together with their active price details, and returns them as export rows ordered by
        /// consignment date and then consignment number.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateInvoicePriceList(List<long> idPriceList, MergeDataFormatHelperDto formatHelper)
        {
            var returnedList = new List<ExportKeyValuesRowDto>();

            if (idPriceList.Count <= 0)
            {
                return returnedList;
            }


            var priceCollection = new PriceCollection();

            // Each query gets its own alias because ZoneQuery is joined twice, once for the
            // rating-from zone and once for the rating-to zone.
            var price = new PriceQuery("q");
            var zoneFrom = new ZoneQuery("q2");
            var zoneTo = new ZoneQuery("q3");
            var consignment = new ConsignmentQuery("q4");

            price.LeftJoin(zoneFrom).On(price.PriceRatingFromIdZone == zoneFrom.IdZone);
            price.LeftJoin(zoneTo).On(price.PriceRatingToIdZone == zoneTo.IdZone);

            // Both zone titles are selected under distinct aliases, PriceFromZone and PriceToZone,
            // so the two joined ZoneTitle columns do not clash in the result.
            price.Select(price.SelectAll(), zoneFrom.ZoneTitle.As("PriceFromZone"), zoneTo.ZoneTitle.As("PriceToZone"));

            // The consignment join matches PriceForeignID to IdConsignment and sets the sort
            // order; because it is a left join, prices with no matching consignment are still
            // returned.
            price.LeftJoin(consignment).On(price.PriceForeignID == consignment.IdConsignment);
            price.OrderBy(consignment.ConsignmentDate.Ascending);
            price.OrderBy(consignment.ConsignmentNumber.Ascending);

            var _tmpTableWork = new TempTableWorkDto();
            // Writes the ids to a temp table keyed by the current tick count and group, and
            // returns a query over it; both the price query and the detail prefetch filter through
            // an IN subquery on this table.
            TempTableQuery qtmpTable = _tmpTableWork.Add(idPriceList, DateTime.Now.Ticks, TempTableGroup.ExportHelper_PopulateInvoiceList);

            price.ReadWriteDb();

            // Prefetches each price's PriceDetail children by IdPrice; GetQuery returns the
            // price-side query inside that prefetch, so the parent filters can be repeated there.
            var priceDetailCollection = price.Prefetch<PriceDetailQuery>(Price.Prefetch_PriceDetailCollectionByIdPrice);
            var priceDetail = priceDetailCollection.GetQuery<PriceQuery>();

            price.Where(
                price.IdPrice.In(qtmpTable),
                price.PriceStatus.NotEqual((int)PriceStatus.Deleted),
                price.PriceStatus.NotEqual((int)PriceStatus.Rejected)
                );




            // Repeats the parent's id and status filter so the prefetch only covers the same set
            // of prices.
            priceDetailCollection.Where(
                priceDetail.IdPrice.In(qtmpTable),
                priceDetail.PriceStatus.NotEqual((int)PriceStatus.Deleted), priceDetail.PriceStatus.NotEqual((int)PriceStatus.Rejected)
                );

            // Of those details, only rows whose PriceDetailStatus is Active are loaded.
            priceDetailCollection.Where(
                priceDetailCollection.PriceDetailStatus.Equal((int)PriceDetailStatus.Active)
                );
            priceDetailCollection.ReadWriteDb();

            // Runs the price query and its detail prefetch; both read the temp table, so this has
            // to happen before the table is deleted.
            priceCollection.Load(price);

            // Removes the staged ids once the load is done; running this earlier would leave the
            // IN subqueries with nothing to match.
            _tmpTableWork.Delete();

            if (priceCollection.Count <= 0)
            {
                return new List<ExportKeyValuesRowDto>();
            }


            var fieldMappings = GetFieldMappingsGeneric(typeof(ExportFields.PriceExportFields));

            PopulateData(priceCollection, returnedList, fieldMappings, formatHelper);

            return returnedList;
        }



        /// <summary>
        /// Loads the orders with the given ids, left-joined to the location suburb and the source
        /// and destination headport zones, and maps them with OrderExportFields.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateOrderList(List<long> idOrderList, MergeDataFormatHelperDto formatHelper)
        {
            var orderListRows = new List<ExportKeyValuesRowDto>();

            if (idOrderList.Count <= 0)
            {
                return orderListRows;
            }

            var orderCollection = new OrderCollection();
            var order = new OrderQuery("q");
            var suburb = new SuburbsQuery("q1");
            var originZone = new ZoneQuery("q3");
            var destinationZone = new ZoneQuery("q4");
           
            order.LeftJoin(suburb).On(order.LocationIdSuburb == suburb.IdSuburb);
            order.LeftJoin(originZone).On(order.HeadportSrcIdZone == originZone.IdZone);
            order.LeftJoin(destinationZone).On(order.HeadportDstIdZone == destinationZone.IdZone);
          
            // The ids go straight into an IN list; for example {5, 9} loads orders 5 and 9, and
            // ids with no matching order are simply absent from the result.
            order.Where(order.IdOrder.In(idOrderList.ToArray()));

            orderCollection.Load(order);

            if (orderCollection.Count <= 0)
            {
                return new List<ExportKeyValuesRowDto>();
            }

            var orderFields = GetFieldMappingsGeneric(typeof(ExportFields.OrderExportFields));

            PopulateData(orderCollection, orderListRows, orderFields, formatHelper);

            return orderListRows;
        }


        /// <summary>
        /// Calls the full overload with idManifest 0 and no customer limit, so only the given ids
        /// choose the consignments.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateConsignmentList(List<long> idConsignmentList, MergeDataFormatHelperDto formatHelper)
        {
            return PopulateConsignmentList(idConsignmentList, 0, new List<string>(), formatHelper);
        }

        /// <summary>
        /// populates the consignment list.
        /// </summary>
        /// <param name="idConsignmentList">A list of consignment IDs to fetch</param>
        /// <param name="idManifest">the ManifestID for the consignments. If this is supplied as >0, then the active consignments of this manifest are fetched instead of the idConsignmentList</param>
        /// <returns></returns>
        public static List<ExportKeyValuesRowDto> PopulateConsignmentList(List<long> idConsignmentList, long idManifest, List<string> limitCustomerNames, MergeDataFormatHelperDto formatHelper)
        {
            var returnedList = new List<ExportKeyValuesRowDto>();

            // The query work happens in PopulateConsignmentListCollection, and this overload only
            // maps the loaded collection to rows.
            var collection = PopulateConsignmentListCollection(idConsignmentList, idManifest, limitCustomerNames, formatHelper);
            if (collection.Count <= 0)
            {
                return returnedList;
            }
            var fieldMappings = GetFieldMappingsGeneric(typeof(ExportFields.ConsigmentExportFields));
            PopulateData(collection, returnedList, fieldMappings, formatHelper);

            return returnedList;
        }

        /// <summary>
        /// populates the consignment list for export.
        /// </summary>
        /// <param name="con">The consignment to fetch</param>
        /// <param name="limitCustomerNames">A list of customer names that only that customer can see</param>
        /// <returns></returns>
        public static List<ExportKeyValuesRowDto> PopulateConsignmentList(Consignment con, List<string> limitCustomerNames, MergeDataFormatHelperDto formatHelper)
        {
            var returnedList = new List<ExportKeyValuesRowDto>();

            if (con == null)
            {
                return returnedList;
            }

            // Wraps the already-loaded consignment in a one-item collection, and AcceptChanges
            // marks it unchanged, so PopulateData can handle it like a queried collection without
            // another database read.
            var consignments = new ConsignmentCollection();
            consignments.Add(con);
            consignments.AcceptChanges();


            if (consignments.Count <= 0)
            {
                return new List<ExportKeyValuesRowDto>();
            }
            var fieldMappings = GetFieldMappingsGeneric(typeof(ExportFields.ConsigmentExportFields));
            PopulateData(consignments, returnedList, fieldMappings, formatHelper);

            return returnedList;
        }

        /// <summary>
        /// Builds and loads the consignment collection used for export, with sender, receiver and
        /// onforward suburbs and the headport from and to zones left-joined, and with row summaries
        /// and their items prefetched.
        /// </summary>
        public static ConsignmentCollection PopulateConsignmentListCollection(List<long> idConsignmentList, long idManifest, List<string> limitCustomerNames, MergeDataFormatHelperDto formatHelper)
        {
            var consignments = new ConsignmentCollection();

            // An empty id list returns at once even when idManifest is positive, so callers who
            // select by manifest still need to pass a non-empty list.
            if (idConsignmentList.Count <= 0)
            {
                return consignments;
            }

            var consignment = new ConsignmentQuery("q");
            var senderSuburb = new SuburbsQuery("q1");
            var receiverSuburb = new SuburbsQuery("q2");
            var originZone = new ZoneQuery("q3");
            var destinationZone = new ZoneQuery("q4");
            var onforwardSuburb = new SuburbsQuery("q6");


            consignment.LeftJoin(senderSuburb).On(consignment.SenderIdSuburb == senderSuburb.IdSuburb);
            consignment.LeftJoin(receiverSuburb).On(consignment.ReceiverIdSuburb == receiverSuburb.IdSuburb);

            consignment.LeftJoin(onforwardSuburb).On(consignment.OnforwardIdSuburb == onforwardSuburb.IdSuburb);

            consignment.LeftJoin(originZone).On(consignment.HeadportFromIdZone == originZone.IdZone);
            consignment.LeftJoin(destinationZone).On(consignment.HeadportToIdZone == destinationZone.IdZone);

            // With a positive idManifest the id list is ignored; for example idManifest 12 selects
            // every consignment that has an Active ManifestConsignment row for manifest 12.
            if (idManifest > 0)
            {
                var manifestConsignmentQuery = new ManifestConsignmentQuery("q5");
                manifestConsignmentQuery.Where(manifestConsignmentQuery.IdManifest.In(idManifest), manifestConsignmentQuery.ManifestConsignmentStatus.Equal((int)ManifestConsignmentStatus.Active));
                manifestConsignmentQuery.Select(manifestConsignmentQuery.IdConsignment);
                // Sets the subquery's no-lock option to false so it is read without that hint; the
                // two prefetches below are set the same way.
                manifestConsignmentQuery.es.WithNoLock = false;

                consignment.Where(consignment.IdConsignment.In(manifestConsignmentQuery));
            }
            else
            {
                consignment.Where(consignment.IdConsignment.In(idConsignmentList.ToArray()));
            }



            //we need to load this up with the child stuff regardless
            var rowSummaryCollection = consignment.Prefetch<ConsignmentRowSummaryQuery>(Consignment.Prefetch_ConsignmentRowSummaryCollectionByIdConsignment);

            //build the items.
            var itemCollection = consignment.Prefetch<ConsignmentItemQuery>(Consignment.Prefetch_ConsignmentRowSummaryCollectionByIdConsignment, ConsignmentRowSummary.Prefetch_ConsignmentItemCollectionByIdConsignmentRowSummary);

            rowSummaryCollection.es.WithNoLock = false;
            itemCollection.es.WithNoLock = false;

            // This is the consignment-side query inside the row summary prefetch, so conditions on
            // consignment columns limit which summaries load.
            var rowSummaryQuery = rowSummaryCollection.GetQuery<ConsignmentQuery>();

            if (idManifest > 0)
            {
                // Each prefetch is filtered by its own copy of the manifest subquery, aliased q5B
                // and q5C, using the same Active status rule as the main query.
                var manifestConsignmentQuery = new ManifestConsignmentQuery("q5B");
                manifestConsignmentQuery.Where(manifestConsignmentQuery.IdManifest.In(idManifest), manifestConsignmentQuery.ManifestConsignmentStatus.Equal((int)ManifestConsignmentStatus.Active));
                manifestConsignmentQuery.Select(manifestConsignmentQuery.IdConsignment);
                manifestConsignmentQuery.es.WithNoLock = false;

                var manifestConsignmentQuery2 = new ManifestConsignmentQuery("q5C");
                manifestConsignmentQuery2.Where(manifestConsignmentQuery2.IdManifest.In(idManifest), manifestConsignmentQuery2.ManifestConsignmentStatus.Equal((int)ManifestConsignmentStatus.Active));
                manifestConsignmentQuery2.Select(manifestConsignmentQuery2.IdConsignment);
                manifestConsignmentQuery2.es.WithNoLock = false;

                rowSummaryCollection.Where(rowSummaryQuery.IdConsignment.In(manifestConsignmentQuery));
                // The item prefetch is filtered on its own IdConsignment column.
                itemCollection.Where(itemCollection.IdConsignment.In(manifestConsignmentQuery2));
            }
            else
            {
                // Without a manifest, both prefetches use the same id list as the parent
                // consignments.
                rowSummaryCollection.Where(rowSummaryQuery.IdConsignment.In(idConsignmentList.ToArray()));
                itemCollection.Where(itemCollection.IdConsignment.In(idConsignmentList.ToArray()));
            }

            // With customer names given, a consignment is kept when its CustomerName is in the
            // list, or when its consigning client has a listed name and is mapped to
            // formatHelper.IdClient with status 1 or 2.
            if (limitCustomerNames.Count > 0)
            {
                // only allow access when "agent/client managment" is set to "override" or"extend"

                var customerClientMap = new CustomerClientMapQuery("q10");
                customerClientMap.Select(customerClientMap.CustomerIdClient);
                // Selects the customer client ids that are mapped to the requesting client with
                // status 1 or 2.
                customerClientMap.Where(customerClientMap.IdClient.Equal(formatHelper.IdClient), customerClientMap.Or(customerClientMap.Status.Equal(1), customerClientMap.Status.Equal(2)));
                // only join customers are in the associatic table as having the access:
                var client = new ClientQuery("q11");
                client.Select(client.IdClient);
                // Narrows those mapped clients to the ones whose ClientName is in the list.
                client.Where(client.IdClient.In(customerClientMap), client.ClientName.In(limitCustomerNames.ToArray()));
                consignment.Where(consignment.Or(consignment.CustomerName.In(limitCustomerNames.ToArray()), consignment.ConsignCustomerIdClient.In(client)));

                var itemQuery = itemCollection.GetQuery<ConsignmentQuery>();


                //do the same for the row summary child items.
                rowSummaryCollection.Where(rowSummaryQuery.Or(rowSummaryQuery.CustomerName.In(limitCustomerNames.ToArray()), rowSummaryQuery.ConsignCustomerIdClient.In(client)));
                // The same customer filter is applied to the item and row summary prefetches, so
                // child rows load only for consignments that pass it.
                itemCollection.Where(itemQuery.Or(itemQuery.CustomerName.In(limitCustomerNames.ToArray()), itemQuery.ConsignCustomerIdClient.In(client)));
            }



            // Runs the consignment query and both prefetches together, so each loaded consignment
            // carries its row summaries and items.
            consignments.Load(consignment);

            return consignments;
        }

        /// <summary>
        /// Loads the runsheets with the given ids, left-joined to their user, and maps them with
        /// RunsheetExportFields; an empty result is passed to PopulateData unchanged.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateRunsheetList(List<long> idRunsheetList, MergeDataFormatHelperDto formatHelper)
        {
            var runsheetListRows = new List<ExportKeyValuesRowDto>();

            if (idRunsheetList.Count <= 0)
            {
                return runsheetListRows;
            }

            var runsheetCollection = new RunsheetCollection();
            var runsheet = new RunsheetQuery("q");
            var user = new UserQuery("q1");

            runsheet.Where(runsheet.IdRunsheet.In(idRunsheetList.ToArray()));
            runsheet.LeftJoin(user).On(runsheet.IdUser == user.IdUser);

            runsheetCollection.Load(runsheet);

            var fieldMappings = GetFieldMappingsGeneric(typeof(ExportFields.RunsheetExportFields));

            PopulateData(runsheetCollection, runsheetListRows, fieldMappings, formatHelper);

            return runsheetListRows;
        }


        /// <summary>
        /// Loads the invoices with the given ids, left-joined to the creating user and to the
        /// customer or agent client, and maps them with InvoiceExportFields.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateInvoiceList(List<long> idInvoiceList, MergeDataFormatHelperDto formatHelper)
        {
            var invoiceListRows = new List<ExportKeyValuesRowDto>();

            if (idInvoiceList.Count <= 0)
            {
                return invoiceListRows;
            }

            var invoiceCollection = new InvoiceCollection();
            var invoice = new InvoiceQuery("q");
            var user = new UserQuery("q1");
            var customer = new ClientQuery("q3");

            invoice.Where(invoice.IdInvoice.In(idInvoiceList.ToArray()));
            invoice.LeftJoin(user).On(invoice.InvoiceCreatedByIdUser == user.IdUser);
            invoice.LeftJoin(customer).On(invoice.CustomerAgentIdClient == customer.IdClient);
            // Selects every invoice column and then adds the joined client's name and customer
            // code to each row.
            invoice.SelectAll();
            invoice.Select(customer.ClientName, customer.ClientCustomerCode);

            invoiceCollection.Load(invoice);


            var fieldMappings = GetFieldMappingsGeneric(typeof(ExportFields.InvoiceExportFields));

            PopulateData(invoiceCollection, invoiceListRows, fieldMappings, formatHelper);

            return invoiceListRows;
        }



        /// <summary>
        /// Loads the manifests with the given ids, left-joined to the user who created them, and
        /// maps them with ManifestExportFields.
        /// </summary>
        public static List<ExportKeyValuesRowDto> PopulateManifestList(List<long> idManifestList, MergeDataFormatHelperDto formatHelper)
        {
            var manifestListRows = new List<ExportKeyValuesRowDto>();

            if (idManifestList.Count <= 0)
            {
                return manifestListRows;
            }

            var manifestCollection = new ManifestCollection();
            var manifest = new ManifestQuery("q");
            var user = new UserQuery("q1");

            manifest.Where(manifest.IdManifest.In(idManifestList.ToArray()));
            manifest.LeftJoin(user).On(manifest.ManifestCreatedIdUser == user.IdUser);

            manifestCollection.Load(manifest);

            var fieldMappings = GetFieldMappingsGeneric(typeof(ExportFields.ManifestExportFields));

            PopulateData(manifestCollection, manifestListRows, fieldMappings, formatHelper);

            return manifestListRows;
        }

    




    }
}
