/*
 * Holds one label's url string, starting empty.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackLabelGet2ResponseDto
    {
        public StartrackLabelGet2ResponseDto()
        {
            url = string.Empty;
        }

        public string url { get; set; }
    }
}
