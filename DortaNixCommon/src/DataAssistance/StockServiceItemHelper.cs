/*
 * Builds a one-line label for a stock service item from its brand, year of manufacture and service
 * name, loading the item by primary key first when only an id is given.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.DataAssistance;
using BusinessObjects;

namespace DortaNix.Common.DataAssistance
{
    public class StockServiceItemHelper
    {
        public static String GetStockServiceItemDisplayString(long idStockServiceItem)
        {
            StockServiceItem ssTemp = new StockServiceItem();
            if (ssTemp.LoadByPrimaryKey(idStockServiceItem))
            {
                return GetStockServiceItemDisplayString(ssTemp);
            }
            else
            {
                // Returned when no row has that primary key.
                return "Unknown";
            }
        }

        public static String GetStockServiceItemDisplayString(StockServiceItem stockServiceItem)
        {
            // Empty or unset parts are left out. Brand and year are joined with ", " and the name
            // follows after a space, so brand B, year 2015 and name N give "B, 2015 N", and a name
            // alone gives "N".
            string strOutput = string.Empty;

            if (stockServiceItem.StockItemBrand != string.Empty)
            {
                strOutput += (strOutput == string.Empty ? "" : ", ") + stockServiceItem.StockItemBrand;
            }
            if (stockServiceItem.StockItemYearOfManufacture.GetValueOrDefault(0) > 0)
            {
                strOutput += (strOutput == string.Empty ? "" : ", ") + stockServiceItem.StockItemYearOfManufacture.GetValueOrDefault(0);
            }
            if (stockServiceItem.StockServiceName != string.Empty)
            {
                strOutput += (strOutput == string.Empty ? "" : " ") + stockServiceItem.StockServiceName;
            }
            return strOutput;
        }
    }
}
