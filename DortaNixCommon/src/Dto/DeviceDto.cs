/*
 * Describes a device by serial, manufacturer, name, app version, version source, GPS state and two
 * service flags kept as strings. The shortest constructor sets the version source to empty and
 * both flags to UNKNOWN. The middle one forwards to the full one with UNKNOWN for both flags.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class DeviceDto
    {
        public DeviceDto(string serial, string manuf, string name, int currentVersion, bool gpsIsEnabled)
        {
            DeviceSerial = serial;
            DeviceManufactor = manuf;
            DeviceName = name;
            CurrentVersion = currentVersion;
            VersionSource = String.Empty;
            GpsIsEnabled = gpsIsEnabled;
            GoogleMapsEnabled = "UNKNOWN";
            GoogleGmsEnabled = "UNKNOWN";
        }

        public DeviceDto(string serial, string manuf, string name, int currentVersion, string versionSource, bool gpsIsEnabled): this(serial, manuf, name,currentVersion,versionSource,gpsIsEnabled, "UNKNOWN", "UNKNOWN")
        {
        }

        /// <summary>
        /// The full constructor takes googleGmsEnabled before googleMapsEnabled, the reverse of the
        /// order it assigns them, so positional callers must keep that order.
        /// </summary>
        public DeviceDto(string serial, string manuf, string name, int currentVersion, string versionSource, bool gpsIsEnabled, string googleGmsEnabled, string googleMapsEnabled)
        {
            DeviceSerial = serial;
            DeviceManufactor = manuf;
            DeviceName = name;
            CurrentVersion = currentVersion;
            VersionSource = versionSource;
            GpsIsEnabled = gpsIsEnabled;
            GoogleMapsEnabled = googleMapsEnabled;
            GoogleGmsEnabled = googleGmsEnabled;
        }

        public string DeviceSerial { get; set; }
        public string DeviceManufactor { get; set; }
        public string DeviceName { get; set; }
        public int CurrentVersion { get; set; }
        public string VersionSource { get; set; }
        public Boolean GpsIsEnabled { get; set; }
        /// <summary>
        /// These flags are strings, not booleans, so a third value such as UNKNOWN can be held.
        /// </summary>
        public string GoogleGmsEnabled { get; set; }
        public string GoogleMapsEnabled { get; set; }
    }
}
