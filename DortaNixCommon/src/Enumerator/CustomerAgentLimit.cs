/*
 * Two labelled choices: Customer as 1, and Agent as 2, shown as "Supplier/Agent".
 */
namespace DortaNix.Common.Enumerator
{
    using DortaNix.Common.Attributes;

    public enum CustomerAgentLimit
    {
        [KeyValueListEnumHelper(@"Customer")] Customer = 1,
        [KeyValueListEnumHelper(@"Supplier/Agent")] Agent = 2,
    }
}
