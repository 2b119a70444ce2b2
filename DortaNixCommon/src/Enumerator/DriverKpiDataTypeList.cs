/*
 * Eleven measures, each labelled for display. Several labels state units the names omit, as
 * TravelledTime is labelled "Travelled Time (min)". Names say Locations where labels say Drops, so
 * UniqueLocations shows "Unique Drops" and LocationsPerHour shows "Drops/Hour".
 */
namespace DortaNix.Common.Enumerator
{
    using DortaNix.Common.Attributes;

    public enum DriverKpiDataTypeList
    {
        [KeyValueListEnumHelper("Consignment Count (Total)")] ConsignmentCount = 1,
        [KeyValueListEnumHelper("Consignment Weight (Total)")] ConsignmentWeight = 2,
        [KeyValueListEnumHelper("Consignment Cubic (Total)")] ConsignmentCubic = 3,
        [KeyValueListEnumHelper("Unique Drops")] UniqueLocations = 4,
        [KeyValueListEnumHelper("Travelled Distance")] TravelledDistance = 5,
        [KeyValueListEnumHelper("Travelled Time (min)")] TravelledTime = 6,
        [KeyValueListEnumHelper("Drops/Distance")] LocationsPerDistance = 7,
        [KeyValueListEnumHelper("Drops/Hour")] LocationsPerHour = 8,
        [KeyValueListEnumHelper("Average time at Drop (min)")] AverageTimeAtLocation = 9,
        [KeyValueListEnumHelper("Stationary Time at Locations (min)")] StationaryTimeAtLocations = 10,
        [KeyValueListEnumHelper("Stationary Time 'Unknown' (min)")] StationaryTimeUnknown = 11,
    }
}
