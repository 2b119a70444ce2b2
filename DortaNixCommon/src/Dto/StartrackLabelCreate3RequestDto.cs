/*
 * Holds one label group's layout settings: group, layout, branded and two offsets, with the string
 * values as given in the constructor, branded set to true and both offsets at zero.
 */
namespace DortaNix.Common.Dto
{
    public class StartrackLabelCreate3RequestDto
    {
        public StartrackLabelCreate3RequestDto()
        {
            group = "Startrack";
            layout = "A6-1pp";
            branded = true;
            left_offset = 0;
            top_offset = 0;
        }

        public string group { get; set; }
        public string layout { get; set; }
        public bool branded { get; set; }
        public int left_offset { get; set; }
        public int top_offset { get; set; }
    }
}
