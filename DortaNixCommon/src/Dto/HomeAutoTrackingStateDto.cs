/*
 * Holds one tracked entity's state as reported by a home automation source: an entity id, a state
 * string, change and update times kept as strings, and attributes with location, GPS accuracy,
 * battery and flags for charging, driving, moving and Wi-Fi. Every member is set in the
 * constructors, so a new object holds no nulls.
 */
namespace DortaNix.Common.Dto
{
    public class HomeAutoTrackingStateDto
    {
        public HomeAutoTrackingStateDto()
        {
            this.attributes = new HomeAutoTrackingStateAttributeDto();
            this.entity_id = string.Empty;
            this.last_changed = string.Empty;
            this.last_updated = string.Empty;
            this.state = string.Empty;
        }

        public HomeAutoTrackingStateAttributeDto attributes { get; set; }

        public string entity_id { get; set; }

        public string last_changed { get; set; }

        public string last_updated { get; set; }

        public string state { get; set; }
    }

    public class HomeAutoTrackingStateAttributeDto
    {
        public HomeAutoTrackingStateAttributeDto()
        {
            this.at_loc_since = string.Empty;
            // Battery starts at 100 rather than zero, so an attribute set with no battery value
            // reads as full.
            this.battery = 100m;
            this.charging = false;
            this.driving = false;
            this.friendly_name = string.Empty;
            this.gps_accuracy = decimal.Zero;
            this.last_update = string.Empty;
            // Latitude and longitude default to zero, which is itself a valid position.
            this.latitude = decimal.Zero;
            this.longitude = decimal.Zero;
            this.moving = false;
            this.source_type = string.Empty;
            this.wifi_on = false;
        }

        public string at_loc_since { get; set; }

        public decimal battery { get; set; }

        public bool charging { get; set; }

        public bool driving { get; set; }

        public string friendly_name { get; set; }

        public decimal gps_accuracy { get; set; }

        public string last_update { get; set; }

        public decimal latitude { get; set; }

        public decimal longitude { get; set; }

        public bool moving { get; set; }
        
        public string source_type { get; set; }

        public bool wifi_on { get; set; }
    }
}
