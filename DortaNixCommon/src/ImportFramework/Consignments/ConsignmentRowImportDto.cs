using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Attributes;
using Newtonsoft.Json;

namespace DortaNix.Common.ImportFramework.Consignments
{
    /// <summary>
    /// One row of a consignment, holding a quantity of like items. It owns its barcode Items, and
    /// each item points back to the row through Parent.
    /// </summary>
    public class ConsignmentRowImportDto
    {
        /// <summary>
        /// The parameterless constructor is needed for deserialisation. Parent stays null until the
        /// owner sets it.
        /// </summary>
        public ConsignmentRowImportDto() : this(null) { }
        public ConsignmentRowImportDto(ConsignmentImportDto parent)
        {
            this.Parent = parent;
            // Every string is set to empty and every number to zero, so the emptiness check in
            // IsValidRow and later field reads start from known defaults rather than null.
            this.Items = new List<ConsignmentItemImportDto>();
            this.Qty = 0;
            this.Description = string.Empty;
            this.Description2 = string.Empty;
            this.Weight = decimal.Zero;
            this.CubicTotalFallback = decimal.Zero;
            this.Length = decimal.Zero;
            this.Width = decimal.Zero;
            this.Height = decimal.Zero;
            this.CubicQty = decimal.Zero;
            this.Reference = string.Empty;
            this.PalletQty = 0;
            this.Uom = string.Empty;
            this.Extra2 = string.Empty;
            this.Extra1 = string.Empty;
            this.StockCode = string.Empty;
            this.IgnoreIsValidRowValue = false;
            this.DangerousGoodsNotes = string.Empty;
            this.DangerousGoodsUNNumber = string.Empty;
            this.DangerousGoodsClass = string.Empty;
            this.DangerousGoodsPackagingGroup = string.Empty;
            this.DangerousGoodsSubRisk = string.Empty;
            this.IdDangerousGoods = 0;
            this.IdDangerousGoods2 = 0;

            this.ConsignmentRowOrderSummary = string.Empty;
            this.ConsignmentRowLinkKey = string.Empty;
            this.QtyDecimal = 0;
            this.ItemRowChargeQty = 0;
            this.ItemContentsDescription = string.Empty;
            this.QtyOverridenByBarcodeQty = false;


            this.DangerousGoodsUNNumber2 = string.Empty;
            this.DangerousGoodsClass2 = string.Empty;
            this.DangerousGoodsPackagingGroup2 = string.Empty;
            this.DangerousGoodsSubRisk2 = string.Empty;

            this.DangerousGoodsContainerType = string.Empty;
            this.DangerousGoodsNumberOfContainers = string.Empty;
            this.DangerousGoodsAggregateWeight = string.Empty;

            this.DangerousGoodsContainerType2 = string.Empty;
            this.DangerousGoodsNumberOfContainers2 = string.Empty;
            this.DangerousGoodsAggregateWeight2 = string.Empty;
            this.DangerousGoodsNotes2 = string.Empty;
        }

        /// <summary>
        /// Parent points back up the tree, so it is excluded from JSON to stop the serialiser
        /// following a cycle from consignment to row and back.
        /// </summary>
        [JsonIgnore]
        public ConsignmentImportDto Parent { get; set; }
        /// <summary>
        /// The number of items in this row. Integer
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowQty)]
        [ApiRequestDtoHelper("The number of items in this row. Integer", false)]
        [MergePropertyName("Quantity")]
        public int Qty { get; set; }
        /// <summary>
        /// If the barcode added quantity exceeds the Parent Row Quantity value
        /// Then This value will be set accordingly to the barcode quantity
        /// </summary>
        public bool QtyOverridenByBarcodeQty { get; set; }
        /// <summary>
        /// The number of items in this row. Decimal
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowQty)]
        [ApiRequestDtoHelper("The number of items in this row. Decimal",false)]
        [MergePropertyName("QuantityDecimal")]
        public decimal QtyDecimal { get; set; }
        /// <summary>
        /// The description given to this row of items. Max length: 200
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowDescription)]
        [ApiRequestDtoHelper("The description given to this row of items. Max length: 200", false)]
        [MergePropertyName("Description")]
        public string Description { get; set; }

        /// <summary>
        /// Description2 has no merge name or API help text, unlike Description.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowDescription2)]
        public string Description2 { get; set; }
        /// <summary>
        /// The freight contents description given to this row of items. Max length: 200
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemContentsDescription)]
        [ApiRequestDtoHelper("The freight contents description given to this row of items. Max length: 200", false)]
        [MergePropertyName("ItemContentsDescription")]
        public string ItemContentsDescription { get; set; }
        /// <summary>
        /// Allows you to override the charge qty only
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowChargeQty)]
        [ApiRequestDtoHelper("Allows you to override the charge qty only", false)]
        [MergePropertyName("ConsignmentRowChargeQty")]
        public decimal ItemRowChargeQty { get; set; }
        /// <summary>
        /// The total weight of this row of items. Integer
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowWeight)]
        [ApiRequestDtoHelper("The total weight of this row of items. Integer", false)]
        [MergePropertyName("Weight")]
        public decimal Weight { get; set; }
        /// <summary>
        /// The length of each (or total) of the row of items - Used with CubicQty field. Decimal
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowLength)]
        [ApiRequestDtoHelper("The length of each (or total) of the row of items - Used with CubicQty field. Decimal", false)]
        [MergePropertyName("Length")]
        public decimal Length { get; set; }
        /// <summary>
        /// The Width of each (or total) of the row of items - Used with CubicQty field. Decimal
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowWidth)]
        [ApiRequestDtoHelper("The Width of each (or total) of the row of items - Used with CubicQty field. Decimal", false)]
        [MergePropertyName("Width")]
        public decimal Width { get; set; }
        /// <summary>
        /// The Height of each (or total) of the row of items - Used with CubicQty field. Decimal
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowHeight)]
        [ApiRequestDtoHelper("The Height of each (or total) of the row of items - Used with CubicQty field. Decimal", false)]
        [MergePropertyName("Height")]
        public decimal Height { get; set; }
        /// <summary>
        /// The qty to multiply with the Length/Width/Height to calculate total cubic. Decimal
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowCubicQty)]
        [ApiRequestDtoHelper("The qty to multiply with the Length/Width/Height to calculate total cubic. Decimal", false)]
        [MergePropertyName("CubicQty")]
        public decimal CubicQty { get; set; }
        /// <summary>
        /// The item row total cubic used as fallback only if no dimensions provided. Decimal
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowCubicTotal)]
        [ApiRequestDtoHelper("The item row total cubic used as fallback only if no dimensions provided. Decimal", false)]
        public decimal CubicTotalFallback { get; set; }

        /// <summary>
        /// A reference number given to this row of items. Max length: 50
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowReference)]
        [ApiRequestDtoHelper("A reference number given to this row of items. Max length: 50", false)]
        [MergePropertyName("Reference")]
        public string Reference { get; set; }

        /// <summary>
        /// A stock code for this row of items. Max length: 50
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowStockCode)]
        [ApiRequestDtoHelper("A stock code for this row of items. Max length: 50", false)]
        [MergePropertyName("StockCode")]
        public string StockCode { get; set; }

        /// <summary>
        /// Values can only be kgs, oz, lb, ton, tonne
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowUom)]
        [ApiRequestDtoHelper("Values can only be kgs, oz, lb, ton, tonne", false)]
        [MergePropertyName("Uom")]
        public string Uom { get; set; }

        /// <summary>
        /// PalletQty is imported but has no API help text.
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowPalletQty)]
        [MergePropertyName("PalletQty")]
        public int PalletQty { get; set; }

        /// <summary>
        /// Extra field 1 - Item Level.  
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowExtra1)]
        [MergePropertyName("ConsignmentRowSummaryExtra1")]
        public string Extra1 { get; set; }
        /// <summary>
        /// Extra field 2 - Item Level. 
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemRowExtra2)]
        [MergePropertyName("ConsignmentRowSummaryExtra2")]
        public string Extra2 { get; set; }

        /// <summary>
        /// Dangerous Goods notes (Hazard material) - Item Level. If this field has a value, it will indicate the consignment contains dangerous goods, Max length: 200
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsNote)]
        [ApiRequestDtoHelper("Dangerous Goods notes (Hazard material) - Item Level. If this field has a value, it will indicate the consignment contains dangerous goods, Max length: 200", false)]
        [MergePropertyName("ConsignmentDangerousGoodsNote")]
        public string DangerousGoodsNotes { get; set; }

        /// <summary>
        /// Dangerous Goods UN Number (Hazard material) - Item Level.
        /// If this field has a value, it will be used with Class, Packaging Group and
        /// Subrisk to find exact lookup, Max length: 50
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsUNNumber)]
        [ApiRequestDtoHelper("Dangerous Goods UN Number (Hazard material) - Item Level. If this field has a value, it will be used with Class, Packaging Group and Subrisk to find exact lookup, Max length: 50", false)]
        public string DangerousGoodsUNNumber { get; set; }

        /// <summary>
        /// Dangerous Goods Class (Hazard material) - Item Level. If this field has a value, it will be used with
        /// UN Number, Packaging Group and Subrisk to find exact
        /// lookup, Max length: 50
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsClass)]
        [ApiRequestDtoHelper("Dangerous Goods Class (Hazard material) - Item Level. If this field has a value, it will be used with UN Number, Packaging Group and Subrisk to find exact lookup, Max length: 50", false)]
        public string DangerousGoodsClass { get; set; }

        /// <summary>
        /// Dangerous goods Packaging Group (Hazard material) - Item Level. If this field has a value, it will be
        /// used with Class, UN Number and Subrisk to find exact
        /// lookup, Max length: 50
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsPackagingGroup)]
        [ApiRequestDtoHelper("Dangerous goods Packaging Group (Hazard material) - Item Level. If this field has a value, it will be used with Class, UN Number and Subrisk to find exact lookup, Max length: 50", false)]
        public string DangerousGoodsPackagingGroup { get; set; }

        /// <summary>
        /// Dangerous Goods SubRisk (Hazard material) - Item Level.  If this field has a value, it will
        /// be used with Class, UN Number and Packaging Group to
        /// find exact lookup, Max length: 150
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsSubRisk)]
        [ApiRequestDtoHelper("Dangerous Goods SubRisk (Hazard material) - Item Level.  If this field has a value, it will be used with Class, UN Number and Packaging Group to find exact lookup, Max length: 150", false)]
        public string DangerousGoodsSubRisk { get; set; }

        /// <summary>
        /// 2nd Dangerous Goods UN Number (Hazard material) - Item Level.
        /// If this field has a value, it will be used with Class, Packaging Group and
        /// Subrisk to find exact lookup, Max length: 50
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsUNNumber2)]
        [ApiRequestDtoHelper("2nd Dangerous Goods UN Number (Hazard material) - Item Level. If this field has a value, it will be used with Class, Packaging Group and Subrisk to find exact lookup, Max length: 50", false)]
        public string DangerousGoodsUNNumber2 { get; set; }

        /// <summary>
        /// 2nd Dangerous Goods Class (Hazard material) - Item Level. If this field has a value, it will be used with
        /// UN Number, Packaging Group and Subrisk to find exact
        /// lookup, Max length: 50
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsClass2)]
        [ApiRequestDtoHelper("2nd Dangerous Goods Class (Hazard material) - Item Level. If this field has a value, it will be used with UN Number, Packaging Group and Subrisk to find exact lookup, Max length: 50", false)]
        public string DangerousGoodsClass2 { get; set; }

        /// <summary>
        /// 2nd Dangerous Goods Packaging Group (Hazard material) - Item Level. If this field has a value, it will be used with Class, UN Number and Subrisk to find exact
        /// lookup, Max length: 50
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsPackagingGroup2)]
        [ApiRequestDtoHelper("2nd Dangerous Goods Packaging Group (Hazard material) - Item Level. If this field has a value, it will be used with Class, UN Number and Subrisk to find exact lookup, Max length: 50", false)]
        public string DangerousGoodsPackagingGroup2 { get; set; }

        /// <summary>
        /// 2nd Dangerous Goods SubRisk (Hazard material) - Item Level.  If this field has a value, it will
        /// be used with Class, UN Number and Packaging Group to
        /// find exact lookup, Max length: 150
        /// </summary>
        /// 
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsSubRisk2)]
        [ApiRequestDtoHelper("2nd Dangerous Goods SubRisk (Hazard material) - Item Level.  If this field has a value, it will be used with Class, UN Number and Packaging Group to find exact lookup, Max length: 150", false)]
        public string DangerousGoodsSubRisk2 { get; set; }

        //DangerousGoodsContainerType
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsContainerType)]
        [ApiRequestDtoHelper("2nd Dangerous Goods Container Type (Hazard material) - Item Level.  Optional user along side UN Number, Max length: 200", false)]
        public string DangerousGoodsContainerType { get; set; }

        //DangerousGoodsNumberOfContainers
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsNumberOfContainer)]
        [ApiRequestDtoHelper("Dangerous Goods Number of Containers (Hazard material) - Item Level.  Optional user along side UN Number, Max length: 50", false)]
        public string DangerousGoodsNumberOfContainers { get; set; }

        //DangerousGoodsAggregateWeight
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsAggregateWeight)]
        [ApiRequestDtoHelper("Dangerous Goods Aggregate Weight (Hazard material) - Item Level.  Optional user along side UN Number, Max length: 50", false)]
        public string DangerousGoodsAggregateWeight { get; set; }

        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsContainerType2)]
        [ApiRequestDtoHelper("2nd Dangerous Goods Container Type (Hazard material) - Item Level.  Optional user along side UN Number, Max length: 200", false)]
        public string DangerousGoodsContainerType2 { get; set; }
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsNumberOfContainer2)]
        [ApiRequestDtoHelper("2nd Dangerous Goods Number of Containers (Hazard material) - Item Level.  Optional user along side UN Number, Max length: 50", false)]
        public string DangerousGoodsNumberOfContainers2 { get; set; }
        [ConsignmentImportProperty(ConsignmentLevel.ItemDangerousGoodsAggregateWeight2)]
        [ApiRequestDtoHelper("2nd Dangerous Goods Aggregate Weight (Hazard material) - Item Level.  Optional user along side UN Number, Max length: 50", false)]
        public string DangerousGoodsAggregateWeight2 { get; set; }
        /// <summary>
        /// DangerousGoodsNotes2 carries no import attribute, unlike DangerousGoodsNotes, so a
        /// column mapping will not fill it.
        /// </summary>
        public string DangerousGoodsNotes2 { get; set; }

        /// <summary>
        /// These two ids start at zero and are not mapped from import columns.
        /// </summary>
        public long IdDangerousGoods { get; set; }
        public long IdDangerousGoods2 { get; set; }
        /// <summary>
        /// Barcode pipe separate
        /// </summary>
        [ConsignmentImportProperty(ConsignmentLevel.Barcode)]
        public string Barcodes
        {
            // This property is write-only: setting it parses the text into Items instead of
            // keeping it.
            set
            {
                if (value == null)
                {
                    // A null assignment is ignored and leaves Items as it is. There is no getter,
                    // so the raw string is never stored and cannot be serialised back.
                    return;
                }
                string[] Barcodes = new string[0];
                string s = value.Trim();
                // When any of the five delimiters is present, space is not treated as a separator.
                // Only a value with none of them falls back to splitting on single spaces.
                if (s.Contains("|") || s.Contains(",") || s.Contains(";") || s.Contains("\n") || s.Contains("~"))
                {
                    // Split uses the raw value and then trims, so only the outer whitespace goes;
                    // each piece is trimmed again below. With any delimiter present, spaces inside
                    // a barcode are kept: "AB 1|cd" gives "AB 1" and "CD".
                    Barcodes = value.Trim().Split('|', ',', ';', '\n', '~');
                }
                else
                {
                    // Splitting on one space keeps runs of spaces as empty pieces: "A  B" gives
                    // "A", "", "B". An all-blank value gives one empty piece.
                    Barcodes = value.Trim().Split(' ');
                }
                // Deduplication is case-insensitive because each piece is upper-cased and trimmed
                // before the check. "ab|AB| ab " yields one item, "AB". An empty or blank piece is
                // skipped, so no item is created with an empty barcode.
                List<string> ListUnique = new List<string>();
                foreach (var val in Barcodes)
                {
                    // List.Contains is a linear scan, so a value with n pieces costs about n*n/2
                    // string comparisons. This is fine for label counts but grows quickly with
                    // very long lists.
                    if (val.Trim().Length > 0 && ListUnique.Contains(val.ToUpper().Trim()) == false)
                    {
                        ListUnique.Add(val.ToUpper().Trim());
                        // Each item keeps a back-reference to this row. The stored barcode is the
                        // normalised upper-case form, not the text as given.
                        ConsignmentItemImportDto item = new ConsignmentItemImportDto() { Barcode = val.ToUpper().Trim(), Parent = this };
                        // Items are only ever appended. Assigning Barcodes twice adds the second
                        // set after the first, and duplicates are checked only within one
                        // assignment, so a barcode repeated across calls is added again.
                        this.Items.Add(item);
                    }
                }
            }
        }
        [JsonIgnore]
        public bool IgnoreIsValidRowValue { get; set; }
        /// <summary>
        /// IsValidRow is computed on each read and excluded from JSON, so it is never read back
        /// from input.
        /// </summary>
        [JsonIgnore]
        public bool IsValidRow
        {
            get
            {
                // When this flag is set, the emptiness test below is skipped and every row counts
                // as valid.
                if (IgnoreIsValidRowValue)
                {
                    return true;
                }
                //We only return false, if quantity is 0 and Description is Null or String.Empty-->
                if (Qty == 0 && (Description == null || Description == string.Empty)
                    && Weight == decimal.Zero && Length == decimal.Zero && Width == decimal.Zero && Height == decimal.Zero && CubicQty == decimal.Zero && (Reference == null || Reference == string.Empty))
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// We use this value to set name of the group
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [JsonIgnore]
        public string ConsignmentRowOrderSummary { get; set; }
        /// <summary>
        /// When Multiple Boundaries are selected, The system treats the Boundary as specific to Row, otherwise to consignment header
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [JsonIgnore]
        public string ConsignmentRowLinkKey { get; set; }
        /// <summary>
        /// List of Barcode article items
        /// </summary>
        [ApiRequestDtoHelper("List of Barcode article items", false)]
        public List<ConsignmentItemImportDto> Items { get; set; }
    }
}
