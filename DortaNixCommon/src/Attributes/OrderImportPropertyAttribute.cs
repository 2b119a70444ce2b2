/*
 * Tags a member with an OrderLevel that only the constructor can set; the default attribute
 * targets apply.
 */
using System;
using DortaNix.Common.ImportFramework.Orders;

namespace DortaNix.Common.Attributes
{
    public class OrderImportPropertyAttribute : Attribute
    {
        public OrderLevel EnumValue
        {
            get;
            private set;
        }

        public OrderImportPropertyAttribute(OrderLevel enumValue)
        {
            EnumValue = enumValue;
        }
    }
}
