/*
 * Declares a stock service item lookup by client, customer client and name; as shown, it returns
 * null for every input.
 */
using System.Data.Sql;


using DortaNix.Common.DataAssistance;
using BusinessObjects;

namespace DortaNix.Common.DataAssistance
{
    public class StockItemHelper
    {
        public static StockServiceItem GetStockItemFromName(long idClient, long customerIdClient, string stockItemNameOrOther)
        {
            return null;
        }

    } //Cls

} //Ns ends 
