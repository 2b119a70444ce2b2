/*
 * Lists chargeable module and support items, numbered explicitly from 1 to 13; every member except
 * Unknown carries a KeyValueListEnumHelper text.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum ModuleChargable
    {
        /// <summary>
        /// Unknown is the only member here without a label attribute.
        /// </summary>
        Unknown = 1,
        [KeyValueListEnumHelper("Equipment Control Module")]
        EquipmentControlModule = 2,
        /// <summary>
        /// The label says Forms Module rather than echoing the member name, so label and identifier
        /// differ here.
        /// </summary>
        [KeyValueListEnumHelper("Forms Module")]
        VehicleAssetFatigueControlModule = 3,
        [KeyValueListEnumHelper("Optimal Route(ETA) Module")]
        RouteOptimizeControlModule = 4,
        /// <summary>
        /// HourlyRate is labelled Support and Development, not by its name.
        /// </summary>
        [KeyValueListEnumHelper("Support and Development")]
        HourlyRate = 5,
        [KeyValueListEnumHelper("Premium Support - Ref Attached")]
        PremiumSupportRate = 6,
        [KeyValueListEnumHelper("Development - Ref Attached")]
        DevelopmentRate = 7,
        [KeyValueListEnumHelper("Free Support - Ref Attached")]
        FreeRate = 8,
        [KeyValueListEnumHelper("Prepaid Support Discount")]
        SupportDiscount = 9,
        [KeyValueListEnumHelper("Limited Discount: New Support Reporting")]
        SupportDiscountStartup = 10,
        /// <summary>
        /// The Plan1 and Plan2 members differ only in label suffix and value.
        /// </summary>
        [KeyValueListEnumHelper("Standalone Reporting Server - Plan1")]
        StandloneReportingServerPlan1 = 11,
        [KeyValueListEnumHelper("Standalone Reporting Server - Plan2")]
        StandloneReportingServerPlan2 = 12,
        [KeyValueListEnumHelper("Standalone AS2 File Server - Plan")]
        StandloneAs2ServerPlan1 = 13,
    }

}
