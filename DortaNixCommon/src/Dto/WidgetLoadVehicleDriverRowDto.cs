using DortaNix.Common.Attributes;

namespace DortaNix.Common.Dto
{
    public class WidgetLoadVehicleDriverRowDto
    {
        public WidgetLoadVehicleDriverRowDto()
        {
            Id = 0;
            Driver = string.Empty;
            ConQty = 0;
            ItemQty = 0;
            Weight = 0;
            Cubic = 0;
            ReleaseTime = string.Empty;
        }

        /// <summary>
        /// A hidden column supplies the jqGrid row id.
        /// </summary>
        [JqGridColumn(Hidden = true, IsId = true)]
        public long Id { get; set; }

        [JqGridColumn(Title = "Driver", Sort = 1)]
        public string Driver { get; set; }

        /// <summary>
        /// The raw int is JsonIgnore. Its Str twin, under the same title, carries the value the
        /// grid shows.
        /// </summary>
        [JqGridColumn(Title = "Drop Cnt", JsonIgnore = true)]
        public int DropCnt { get; set; }

        /// <summary>
        /// Is not an int for JQ grid but shows as int
        /// </summary>
        [JqGridColumn(Title = "Drop Cnt", Sort = 2)]
        public string DropCntStr { get { return DropCnt.ToString("n0"); } }

        [JqGridColumn(Title = "Con Qty", JsonIgnore = true)]
        public int ConQty { get; set; }

        /// <summary>
        /// Is not an int for JQ grid but shows as int
        /// </summary>
        [JqGridColumn(Title = "Con Qty", Sort = 3)]
        public string ConQtyStr { get { return ConQty.ToString("n0"); } }

        [JqGridColumn(Title = "Item Qty", JsonIgnore = true)]
        public int ItemQty { get; set; }

        /// <summary>
        /// Is not an int for JQ grid but shows as int
        /// </summary>
        [JqGridColumn(Title = "Item Qty", Sort = 4)]
        public string ItemQtyStr { get { return ItemQty.ToString("n0"); } }

        [JqGridColumn(Title = "Weight", JsonIgnore = true)]
        public int Weight { get; set; }

        /// <summary>
        /// Is not an int for JQ grid but shows as int
        /// </summary>
        [JqGridColumn(Title = "Weight", Sort = 5)]
        public string WeightStr { get { return Weight.ToString("n0"); } }

        [JqGridColumn(Title = "Cubic", JsonIgnore = true)]
        public decimal Cubic { get; set; }

        /// <summary>
        /// Cubic uses "n3", three decimals, so 1.5 becomes "1.500".
        /// </summary>
        [JqGridColumn(Title = "Cubic", Sort = 6)]
        public string CubicStr { get { return Cubic.ToString("n3"); } }

        /// <summary>
        /// ReleaseTime is held as preformatted text and shown as stored.
        /// </summary>
        [JqGridColumn(Title = "Release", Sort = 7)]
        public string ReleaseTime { get; set; }
    }
}
