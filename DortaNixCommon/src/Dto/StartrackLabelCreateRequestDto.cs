/*
 * Top of a label request: preferences start with one default StartrackLabelCreate2RequestDto,
 * which itself holds one group, while shipments start empty.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{   
    public class StartrackLabelCreateRequestDto
    {
        public StartrackLabelCreateRequestDto()
        {
            preferences = new List<StartrackLabelCreate2RequestDto>();
            preferences.Add(new StartrackLabelCreate2RequestDto());
            shipments = new List<StartrackLabelCreate4RequestDto>();
        }

        public List<StartrackLabelCreate2RequestDto> preferences { get; set; }
        public List<StartrackLabelCreate4RequestDto> shipments { get; set; }
    }
}
