/*
 * Three labelled kinds: Product 1, Service 2, and GroupTitle 3, shown as Group Title.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ProductServiceType
    {
        [KeyValueListEnumHelper("Product")]
        Product = 1,

        [KeyValueListEnumHelper("Service")]
        Service = 2,

        [KeyValueListEnumHelper("Group Title")]
        GroupTitle = 3
    }
}
