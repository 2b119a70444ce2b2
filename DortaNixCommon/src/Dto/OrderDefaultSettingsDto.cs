/*
 * Holds order defaults: whether to print an order right after it is entered, and the default
 * purchase and sales order addresses. Both addresses start as new autocomplete objects, so neither
 * is null on a fresh instance.
 */
namespace DortaNix.Common.Dto
{
    public class OrderDefaultSettingsDto
    {
        #region Constructor(s)
        public OrderDefaultSettingsDto()
        {
            DefaultPrintOrderAfterEnter = false;
            DefaultPurchaseOrderAddress = new AddressPointAutocompleteDto();
            DefaultSalesOrderAddress = new AddressPointAutocompleteDto();
        }
        #endregion
        #region Properties
        public bool DefaultPrintOrderAfterEnter { get; set; }
        public AddressPointAutocompleteDto DefaultPurchaseOrderAddress { get; set; }
        public AddressPointAutocompleteDto DefaultSalesOrderAddress { get; set; }
        #endregion
    }
}
