/*
 * Plain data holders, one for each print setting of a cloud print job ticket, whose properties
 * serialize under their own names. They share no state and have no behaviour; a page range nests a
 * list of intervals, and the scan section has no members.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Comminucations
{
    // Items of the print ticket (see GoogleCloudJobTicket); the names are the JSON field names.

    public class GoogleCloudJobTicketScanTicketSection
    {
    }

    public class GoogleColorTicketItem
    {
        public string type { get; set; }
    }

    public class GoogleDuplexTicketItem
    {
        public string type { get; set; }
    }

    public class GooglePageOrientationTicketItem
    {
        public string type { get; set; }
    }

    public class GoogleCopiesTicketItem
    {
        public int copies { get; set; }
    }

    public class GoogleMarginsTicketItem
    {
        /// <summary>
        /// Margins are whole micrometres, so 5 mm is 5000.
        /// </summary>
        public int left_microns { get; set; }
        public int right_microns { get; set; }
        public int top_microns { get; set; }
        public int bottom_microns { get; set; }
    }

    public class GoogleDpiTicketItem
    {
        public int horizontal_dpi { get; set; }
        public int vertical_dpi { get; set; }
    }

    public class GoogleFitToPageTicketItem
    {
        public string type { get; set; }
    }

    public class GooglePageRangeTicketItem
    {
        /// <summary>
        /// Several intervals give a split range, such as start 1, end 3 together with start 5, end
        /// 5.
        /// </summary>
        public List<GooglePageRangeInterval> interval { get; set; }
    }

    public class GooglePageRangeInterval
    {
        public int start { get; set; }
        public int end { get; set; }
    }

    public class GoogleMediaSizeTicketItem
    {
        /// <summary>
        /// Also micrometres: an A4 sheet is 210000 wide and 297000 high.
        /// </summary>
        public int width_microns { get; set; }
        public int height_microns { get; set; }
        public bool is_continuous_feed { get; set; }
    }

    public class GoogleColateTicketItem
    {
        public bool collate { get; set; }
    }

    public class GoogleReverseOrderTicketItem
    {
        public bool reverse_order { get; set; }
    }
}
