/*
 * A plain title, URL and description for a test widget entry, with all three strings starting
 * empty.
 */
namespace DortaNix.Common.Dto
{
    public class WidgetTestWidgetDto
    {
        public WidgetTestWidgetDto()
        {
            Title = string.Empty;
            Url = string.Empty;
            Description = string.Empty;
        }

        public string Title { get; set; }
        public string Url { get; set; }
        public string Description { get; set; }
    }
}
