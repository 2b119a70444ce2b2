/*
 * Holds an HTML string and a redirect URL, both empty after construction.
 */
namespace DortaNix.Common.Dto
{
    public class WidgetResponseDto
    {
        public WidgetResponseDto()
        {
            Html = string.Empty;
            RedirectUrl = string.Empty;
        }

        public string Html { get; set; }
        public string RedirectUrl { get; set; }
    }
}
