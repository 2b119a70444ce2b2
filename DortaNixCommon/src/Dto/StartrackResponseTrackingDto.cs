/*
 * Holds one item's article_id and consignment_id strings, both starting empty rather than null.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackResponseTrackingDto
    {
        public StartrackResponseTrackingDto()
        {
            article_id = string.Empty;
            consignment_id = string.Empty;
        }

        public string article_id { get; set; }
        public string consignment_id { get; set; }
    }
}
