/*
 * A flat row pairing a zone (id, name, short name and ZoneAka) with a suburb id, suburb, postcode
 * and state; ids start at zero and every string starts empty.
 */
namespace DortaNix.Common.Dto
{
    public class ZoneDetailExportHelperDto
    {
        public ZoneDetailExportHelperDto()
        {
            ZoneName = string.Empty;
            ZoneShortName = string.Empty;
            Suburb = string.Empty;
            Postcode = string.Empty;
            State = string.Empty;
            IdSuburb = 0;
            ZoneAka = string.Empty;
            IdZone = 0;
        }

        public long IdZone { get; set; }
        public string ZoneName { get; set; }
        public string ZoneShortName { get; set; }
        public string Suburb { get; set; }
        public string Postcode { get; set; }
        public string State { get; set; }
        public long IdSuburb { get; set; }
        public string ZoneAka { get; set; }
    }
}
