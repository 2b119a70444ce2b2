/*
 * Holds two serializable on/off settings for Xero sales and agent invoice draft handling; a new
 * instance starts with both switched off.
 */
using System;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class AccountPackageExtraConfigDto
    {
        public AccountPackageExtraConfigDto()
        {
            this.XeroSalesInvoiceToDraft = false;
            this.XeroAgentInvoiceToDraft = false;
        }

        public bool XeroSalesInvoiceToDraft { get; set; }
        public bool XeroAgentInvoiceToDraft { get; set; }
    }
}
