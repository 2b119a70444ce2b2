/*
 * Carton, skid and pallet counts for one date, which defaults to today's local date with counts at
 * zero.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class PreLoadMELTERIXDriverRCTIDto
    {
        public PreLoadMELTERIXDriverRCTIDto()
        {
            Date = DateTime.Today;
            Cartons = 0;
            Skids = 0;
            Pallets = 0;
        }

        public DateTime Date { get; set; }
        public Int32 Cartons { get; set; }
        public Int32 Skids { get; set; }
        public Int32 Pallets { get; set; }
    }
}
