/*
 * Resolves lookup data for imported orders in place: for each order it settles the customer
 * client, finds the delivery suburb id, and links item rows to the client's stock items by code.
 * The manifest overload passes each order to the single-order overload. That overload calls
 * CheckCustomerName first, then fills LocationIdSuburb and the row stock ids. Nothing is returned;
 * all results are written back onto the DTOs.
 */
using BusinessObjects;
using System;
using System.Linq;
using DataAccess;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.Orders;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DortaNix.Common.ImportFramework.Orders
{
    public class DataLookupOrderImport
    {

        private ImportRuleFormatRulesDto formatDto;
 
        /// <summary>
        /// Runs the per-order checks on each order in list order; an empty Orders list does
        /// nothing.
        /// </summary>
        public void DataChecksOrderManfiest(long idClient, ManifestImportDto dtoManifest, long idImportRule, ImportRuleFormatRulesDto formatDto)
        {
            this.formatDto = formatDto;
            foreach (var orderImportDto in dtoManifest.Orders)
            {
                DataChecksOrderManfiest(idClient, orderImportDto, idImportRule, formatDto);
   
            }
        }

	    public void DataChecksOrderManfiest(long idClient, OrderImportDto dto, long idImportRule, ImportRuleFormatRulesDto formatDto)
	    {
            // The suburb and stock lookups below use the importing idClient, not the customer
            // resolved here.
            CheckCustomerName(idClient, dto, idImportRule);
            dto.LocationIdSuburb = SuburbHelper.ObtainIdSuburb(dto.LocationSuburb, dto.LocationPostcode, dto.LocationState, idClient);
            // Each item row is linked to the client's stock item of its code.
            foreach (var row in dto.Rows.Where(r => r.IsValidRow && r.IdStockServiceItem <= 0 && !string.IsNullOrEmpty(r.StockServiceCode)))
            {
                // The filter skips invalid rows, rows already linked (id above zero) and rows with
                // no code, so each remaining row costs one query on its trimmed code.
                StockServiceItemQuery stockQuery = new StockServiceItemQuery();
                stockQuery.Where(stockQuery.IdClient.Equal(idClient), stockQuery.StockServiceCode.Equal(row.StockServiceCode.Trim()));
                StockServiceItemCollection stockItems = new StockServiceItemCollection();
                stockItems.Load(stockQuery);
                // When several stock items share the code, the first one loaded wins; with no
                // match the row keeps its existing id.
                if (stockItems.Count > 0)
                {
                    row.IdStockServiceItem = stockItems[0].IdStockServiceItem;
                }
            }
	    }

        /// <summary>
        /// Resolves the customer through fixed fallbacks: customer code, then customer name, then
        /// the import rule's default customer, each tried only while customerIdClient is still zero
        /// or less. Example: the code is empty, the name "Acme" has no match, and the rule yields
        /// 42. The id becomes 42 and customerName takes that client's name, but dto.CustomerName
        /// stays "Acme" because it was already filled.
        /// </summary>
        public void CheckCustomerName(long idClient, OrderImportDto dto, long idImportRule)
        {
            long customerIdClient = 0;
            var customerName = string.Empty;

            if (dto.CustomerCode != null && dto.CustomerCode != string.Empty)
            {
                Client newClientData = ClientHelper.GetCustomerClientFromCustomerCode(idClient, dto.CustomerCode.Trim());

                if (newClientData != null)
                {

                    customerName = newClientData.ClientName;
                    customerIdClient = newClientData.IdClient;
                }
            }
            if (customerIdClient <= 0) //look at name if the id from above is not set
            {
                if (dto.CustomerName != null && dto.CustomerName != string.Empty)
                {
                    Client newClientData = ClientHelper.GetCustomerClientFromName(idClient, dto.CustomerName);
                    if (newClientData != null)
                    {
                        customerName = newClientData.ClientName;
                        customerIdClient = newClientData.IdClient;  // get id if name match in client
                        if (dto.CustomerIdentifier != null && dto.CustomerIdentifier != string.Empty)
                        {
                            // On a name match with an identifier mapped, the DTO's name becomes
                            // the identifier here, so the empty-name fill below no longer applies.
                            dto.CustomerName = dto.CustomerIdentifier;
                        }
                    }
                    else
                    {
                        // An unmatched name is kept as the customer name, and the id stays zero so
                        // the import-rule fallback can still run.
                        customerName = dto.CustomerName;
                    }
                }
            }



            if (customerIdClient <= 0 && idImportRule > 0)
            {
                customerIdClient = ImportRuleHelper.GetCustomerIdClientFromImportRule(idClient, idImportRule);
                if (customerIdClient > 0)
                {
                    customerName = new ClientHelper().GetClientName(customerIdClient);
                }
            }

            if (dto.CustomerIdentifier != null && dto.CustomerIdentifier != string.Empty)
            {
                customerName = dto.CustomerIdentifier; // if customeridentifier mapped overwrite customername.
            }

            // Only an empty DTO name is filled; a name supplied in the file is left as it came.
            if (dto.CustomerName == null || dto.CustomerName == string.Empty)
            {
                dto.CustomerName = customerName;
            }
            
	        dto.CustomerIdClient = customerIdClient;

        }


    }
}
