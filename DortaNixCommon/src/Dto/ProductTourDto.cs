/*
 * A product tour made of ordered steps, where each step names a page element, a title, content and
 * a placement.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Holds two separate step lists: the inherited steps of base items and stepsStorage of full
    /// items. Nothing here copies between them, so callers must fill whichever list a consumer
    /// reads.
    /// </summary>
    public class ProductTourDto : ProductTourDtoBase
    {
        public ProductTourDto()
        {
            Enabled = false;
            stepsStorage = new List<ProductTourItemDto>();
        }

        public List<ProductTourItemDto> stepsStorage { get; set; }


        public bool Enabled { get; set; }
    }

    /// <summary>
    /// Adds an enabled flag, a sort order and a unique id to the base step. Steps start disabled
    /// with Sort 0.
    /// </summary>
    public class ProductTourItemDto : ProductTourItemDtoBase
    {
        public ProductTourItemDto()
        {
            Enabled = false;
            Sort = 0;
            UniqueID = string.Empty;
        }

        public bool Enabled { get; set; }
        public Int32 Sort { get; set; }
        public string UniqueID { get; set; }
    }

    public class ProductTourDtoBase
    {
        public ProductTourDtoBase()
        {
            steps = new List<ProductTourItemDtoBase>();
        }

        public List<ProductTourItemDtoBase> steps { get; set; }
    }

    public class ProductTourItemDtoBase
    {
        public ProductTourItemDtoBase()
        {
            element = string.Empty;
            title = string.Empty;
            content = string.Empty;
            // Steps default to "right" placement when none is given.
            placement = "right";
        }

        public string element { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public string placement { get; set; }
    }
}
