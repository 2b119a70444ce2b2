/*
 * Enumerations for links to the two accounting packages, each link's lifecycle status, and which
 * package applies; every value starts at 1, so zero matches no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum AccountPackageLinkType
    {
        //myob and xero
        Tax = 1,

        IncomeAccount = 2,

        ExpenseAccount = 3,

        CustomerAccount = 4,

        SupplierAccount = 5,

        CompanyFile = 6,

        //myob only
        JobCode = 7,

        //xero only
        IncomeExpenseAccount = 8
    }

    public enum AccountPackageStatus
    {
        Pending = 1,
        Active = 2,
        Delete = 3
    }

    public enum AccountPackageType
    {
        Myob = 1,
        Xero = 2
    }
}
