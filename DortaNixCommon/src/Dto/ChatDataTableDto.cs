/*
 * Describes one table entry for a chat view: an id, a display title, an Href, and a number shown
 * as text, all starting empty or zero.
 */
namespace DortaNix.Common.Dto
{
    public class ChatDataTableDto
    {
        public ChatDataTableDto()
        {

            this.TableDisplayTitle = string.Empty;
            this.Href = string.Empty;
            this.NumberDisplay = string.Empty;
            this.Id = 0;

        }
        public long Id { get; set; }
        public string TableDisplayTitle { get; set; }
        public string Href { get; set; }
        public string NumberDisplay { get; set; }
    }
}
