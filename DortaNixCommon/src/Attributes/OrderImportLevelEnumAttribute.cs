/*
 * Ties a member to an OrderImportObjectMap and a display name; unlike the level-enum attributes
 * above, it has no AttributeUsage, so the default targets apply.
 */
using System;
using DortaNix.Common.ImportFramework.Orders;

namespace DortaNix.Common.Attributes
{
    public class OrderImportLevelEnumAttribute : Attribute
    {

        public OrderImportObjectMap ObjectMap
        {
            get;
            private set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public OrderImportLevelEnumAttribute(OrderImportObjectMap objectMap, string displayname)
        {
            DisplayName = displayname;
            ObjectMap = objectMap;
        }
    }
}
