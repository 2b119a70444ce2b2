/*
 * Holds one label preference: type "PRINT", format "PDF" and a groups list that already holds one
 * default group, so it starts with one entry and adding another makes two.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class StartrackLabelCreate2RequestDto
    {
        public StartrackLabelCreate2RequestDto()
        {
            type = "PRINT";
            format = "PDF";
            groups = new List<StartrackLabelCreate3RequestDto>();
            groups.Add(new StartrackLabelCreate3RequestDto());
        }

        public string type { get; set; }
        public string format { get; set; }
        public List<StartrackLabelCreate3RequestDto> groups { get; set; }
    }
}
