/*
 * Lists the fields a customer or agent import can be mapped onto. Each field has a fixed integer
 * value and a text label supplied through KeyValueListEnumHelper. Values run from 1 to 101 with no
 * gaps or repeats. Apart from Name, AccountCode and a few standalone fields, members come in
 * blocks of eleven per contact group, always in the order Address, Address2, Contact, Phone,
 * Phone2, Fax, Suburb, Postcode, State, Email, Website. The label is a separate string, so it can
 * read differently from its member name.
 */
namespace DortaNix.Common.Enumerator
{
    using DortaNix.Common.Attributes;

    /// <summary>
    /// Every member has an explicit value, so reordering lines leaves the integers unchanged, while
    /// renumbering a member changes which field an existing integer maps to. No member is 0, so
    /// default(CustomerAgentImportMappingFields) matches none of them and Enum.IsDefined returns
    /// false for it.
    /// </summary>
    public enum CustomerAgentImportMappingFields
    {
        /// <summary>
        /// Name and AccountCode take 1 and 2, ahead of the grouped blocks.
        /// </summary>
        [KeyValueListEnumHelper(@"Name")] Name = 1,
        [KeyValueListEnumHelper(@"Account Code")] AccountCode = 2,

        /// <summary>
        /// The Accounts Receivable block spans 3 to 13. The next six blocks follow back to back,
        /// each starting 11 higher, so a block starting at s holds Address at s, Phone at s + 3,
        /// Postcode at s + 7 and Website at s + 10. Example: Warehouse starts at 3 + 11 × 5 = 58,
        /// which gives WarehousePhone 61, WarehousePostcode 65 and WarehouseWebsite 68.
        /// </summary>
        [KeyValueListEnumHelper(@"Accounts Receivable Address")] AccountsReceivableAddress = 3,

        [KeyValueListEnumHelper(@"Accounts Receivable Address2")] AccountsReceivableAddress2 = 4,
        [KeyValueListEnumHelper(@"Accounts Receivable Contact")]  AccountsReceivableContact = 5,

        [KeyValueListEnumHelper(@"Accounts Receivable Phone")]  AccountsReceivablePhone = 6,
        [KeyValueListEnumHelper(@"Accounts Receivable Phone2")] AccountsReceivablePhone2 = 7,
        [KeyValueListEnumHelper(@"Accounts Receivable Fax")]    AccountsReceivableFax = 8,
        [KeyValueListEnumHelper(@"Accounts Receivable Suburb")]   AccountsReceivableSuburb = 9,
        [KeyValueListEnumHelper(@"Accounts Receivable Postcode")] AccountsReceivablePostcode = 10,
        [KeyValueListEnumHelper(@"Accounts Receivable State")]    AccountsReceivableState = 11,
        [KeyValueListEnumHelper(@"Accounts Receivable Email")]   AccountsReceivableEmail = 12,
        [KeyValueListEnumHelper(@"Accounts Receivable Website")] AccountsReceivableWebsite = 13,
        /// <summary>
        /// Accounts Payable begins at 14, directly after AccountsReceivableWebsite at 13.
        /// </summary>
        [KeyValueListEnumHelper(@"Accounts Payable Address")]  AccountsPayableAddress = 14,
        [KeyValueListEnumHelper(@"Accounts Payable Address2")] AccountsPayableAddress2 = 15,
        [KeyValueListEnumHelper(@"Accounts Payable Contact")]  AccountsPayableContact = 16,
        [KeyValueListEnumHelper(@"Accounts Payable Phone")]      AccountsPayablePhone = 17,
        [KeyValueListEnumHelper(@"Accounts Payable Phone2")]     AccountsPayablePhone2 = 18,
        [KeyValueListEnumHelper(@"Accounts Payable Fax")]        AccountsPayableFax = 19,
        [KeyValueListEnumHelper(@"Accounts Payable Suburb")]     AccountsPayableSuburb = 20,
        [KeyValueListEnumHelper(@"Accounts Payable Postcode")]   AccountsPayablePostcode = 21,
        [KeyValueListEnumHelper(@"Accounts Payable State")]      AccountsPayableState = 22,
        [KeyValueListEnumHelper(@"Accounts Payable Email")]    AccountsPayableEmail = 23,
        [KeyValueListEnumHelper(@"Accounts Payable Website")]  AccountsPayableWebsite = 24,
        /// <summary>
        /// Customer Service occupies 25 to 35, in the same eleven-field order.
        /// </summary>
        [KeyValueListEnumHelper(@"Customer Service Address")]  CustomerServiceAddress = 25,
        [KeyValueListEnumHelper(@"Customer Service Address2")] CustomerServiceAddress2 = 26,
        [KeyValueListEnumHelper(@"Customer Service Contact")]  CustomerServiceContact = 27,
        [KeyValueListEnumHelper(@"Customer Service Phone")]      CustomerServicePhone = 28,
        [KeyValueListEnumHelper(@"Customer Service Phone2")]     CustomerServicePhone2 = 29,
        [KeyValueListEnumHelper(@"Customer Service Fax")]        CustomerServiceFax = 30,
        [KeyValueListEnumHelper(@"Customer Service Suburb")]     CustomerServiceSuburb = 31,
        [KeyValueListEnumHelper(@"Customer Service Postcode")]   CustomerServicePostcode = 32,
        [KeyValueListEnumHelper(@"Customer Service State")]      CustomerServiceState = 33,
        [KeyValueListEnumHelper(@"Customer Service Email")]    CustomerServiceEmail = 34,
        [KeyValueListEnumHelper(@"Customer Service Website")]  CustomerServiceWebsite = 35,
        /// <summary>
        /// The General block runs from 36 to 46, with Address first and Website last.
        /// </summary>
        [KeyValueListEnumHelper(@"General Address")]  GeneralAddress = 36,
        [KeyValueListEnumHelper(@"General Address2")] GeneralAddress2 = 37,
        [KeyValueListEnumHelper(@"General Contact")]  GeneralContact = 38,
        [KeyValueListEnumHelper(@"General Phone")]      GeneralPhone = 39,
        [KeyValueListEnumHelper(@"General Phone2")]     GeneralPhone2 = 40,
        [KeyValueListEnumHelper(@"General Fax")]        GeneralFax = 41,
        [KeyValueListEnumHelper(@"General Suburb")]     GeneralSuburb = 42,
        [KeyValueListEnumHelper(@"General Postcode")]   GeneralPostcode = 43,
        [KeyValueListEnumHelper(@"General State")]      GeneralState = 44,
        [KeyValueListEnumHelper(@"General Email")]    GeneralEmail = 45,
        [KeyValueListEnumHelper(@"General Website")]  GeneralWebsite = 46,
        /// <summary>
        /// The Backdock block covers 47 to 57.
        /// </summary>
        [KeyValueListEnumHelper(@"Backdock Address")]  BackdockAddress = 47,
        [KeyValueListEnumHelper(@"Backdock Address2")] BackdockAddress2 = 48,
        [KeyValueListEnumHelper(@"Backdock Contact")]  BackdockContact = 49,
        [KeyValueListEnumHelper(@"Backdock Phone")]      BackdockPhone = 50,
        [KeyValueListEnumHelper(@"Backdock Phone2")]     BackdockPhone2 = 51,
        [KeyValueListEnumHelper(@"Backdock Fax")]        BackdockFax = 52,
        [KeyValueListEnumHelper(@"Backdock Suburb")]     BackdockSuburb = 53,
        [KeyValueListEnumHelper(@"Backdock Postcode")]   BackdockPostcode = 54,
        [KeyValueListEnumHelper(@"Backdock State")]      BackdockState = 55,
        [KeyValueListEnumHelper(@"Backdock Email")]    BackdockEmail = 56,
        [KeyValueListEnumHelper(@"Backdock Website")]  BackdockWebsite = 57,
        [KeyValueListEnumHelper(@"Warehouse Address")]  WarehouseAddress = 58,
        [KeyValueListEnumHelper(@"Warehouse Address2")] WarehouseAddress2 = 59,
        [KeyValueListEnumHelper(@"Warehouse Contact")]  WarehouseContact = 60,
        [KeyValueListEnumHelper(@"Warehouse Phone")]      WarehousePhone = 61,
        [KeyValueListEnumHelper(@"Warehouse Phone2")]     WarehousePhone2 = 62,
        [KeyValueListEnumHelper(@"Warehouse Fax")]        WarehouseFax = 63,
        [KeyValueListEnumHelper(@"Warehouse Suburb")]     WarehouseSuburb = 64,
        [KeyValueListEnumHelper(@"Warehouse Postcode")]   WarehousePostcode = 65,
        [KeyValueListEnumHelper(@"Warehouse State")]      WarehouseState = 66,
        [KeyValueListEnumHelper(@"Warehouse Email")]    WarehouseEmail = 67,
        [KeyValueListEnumHelper(@"Warehouse Website")]  WarehouseWebsite = 68,
        /// <summary>
        /// ManagementWebsite at 79 ends the last of the seven back-to-back blocks.
        /// </summary>
        [KeyValueListEnumHelper(@"Management Address")]  ManagementAddress = 69,
        [KeyValueListEnumHelper(@"Management Address2")] ManagementAddress2 = 70,
        [KeyValueListEnumHelper(@"Management Contact")]  ManagementContact = 71,
        [KeyValueListEnumHelper(@"Management Phone")]      ManagementPhone = 72,
        [KeyValueListEnumHelper(@"Management Phone2")]     ManagementPhone2 = 73,
        [KeyValueListEnumHelper(@"Management Fax")]        ManagementFax = 74,
        [KeyValueListEnumHelper(@"Management Suburb")]     ManagementSuburb = 75,
        [KeyValueListEnumHelper(@"Management Postcode")]   ManagementPostcode = 76,
        [KeyValueListEnumHelper(@"Management State")]      ManagementState = 77,
        [KeyValueListEnumHelper(@"Management Email")]    ManagementEmail = 78,
        [KeyValueListEnumHelper(@"Management Website")]  ManagementWebsite = 79,
        /// <summary>
        /// Four standalone fields, 80 to 83, break the run of blocks; this label adds "(AKA)" to
        /// the wording of the member name.
        /// </summary>
        [KeyValueListEnumHelper(@"Also Known As (AKA)")] AlsoKnownAs = 80,
        [KeyValueListEnumHelper(@"Headport")]   Headport = 81,
        [KeyValueListEnumHelper(@"Tax Number")] TaxNumber = 82,
        [KeyValueListEnumHelper(@"Data Filter Tag")] DataFilterTag = 83,
        /// <summary>
        /// The IT block begins at 84 rather than 80, so stepping by 11 from the earlier blocks does
        /// not reach it. Within the block the same eleven-field order holds, ending at ITWebsite
        /// 94.
        /// </summary>
        [KeyValueListEnumHelper(@"IT Address")]  ITAddress = 84,
        [KeyValueListEnumHelper(@"IT Address2")] ITAddress2 = 85,
        [KeyValueListEnumHelper(@"IT Contact")]  ITContact = 86,
        [KeyValueListEnumHelper(@"IT Phone")]      ITPhone = 87,
        [KeyValueListEnumHelper(@"IT Phone2")]     ITPhone2 = 88,
        [KeyValueListEnumHelper(@"IT Fax")]        ITFax = 89,
        [KeyValueListEnumHelper(@"IT Suburb")]     ITSuburb = 90,
        [KeyValueListEnumHelper(@"IT Postcode")]   ITPostcode = 91,
        [KeyValueListEnumHelper(@"IT State")]      ITState = 92,
        [KeyValueListEnumHelper(@"IT Email")]    ITEmail = 93,
        [KeyValueListEnumHelper(@"IT Website")]  ITWebsite = 94,
        /// <summary>
        /// Standalone fields resume at 95 and run to 101.
        /// </summary>
        [KeyValueListEnumHelper(@"Purchase Order")] PurchaseOrder = 95,
        [KeyValueListEnumHelper(@"Rate Card Link")] RateCardLink = 96,
        /// <summary>
        /// The member name is ExpectedMonthTrade while its label reads "Expected Monthly Trade", so
        /// a comparison against the label text needs the label string, not the member name.
        /// </summary>
        [KeyValueListEnumHelper(@"Expected Monthly Trade")] ExpectedMonthTrade = 97,
        [KeyValueListEnumHelper(@"Sales Manager")] SalesManager = 98,
        [KeyValueListEnumHelper(@"Industry Type")] IndustryType = 99,
        [KeyValueListEnumHelper(@"Accounts Manager")] AccountsManager = 100,
        /// <summary>
        /// CustomerServiceManager at 101 is the highest value, so a member appended after it with
        /// the next number leaves every existing value unchanged.
        /// </summary>
        [KeyValueListEnumHelper(@"Customer Service Manager")] CustomerServiceManager = 101,
    }
}
