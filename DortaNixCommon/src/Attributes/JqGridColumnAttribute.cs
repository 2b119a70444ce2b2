/*
 * Describes a jqGrid column for the member it marks. The constructor gives every setting a
 * default, and named arguments override only the settings they name. It has no AttributeUsage, so
 * the default targets and single use apply.
 */
using System;
using DortaNix.Common.Enumerator;


namespace DortaNix.Common.Attributes
{
    public class JqGridColumnAttribute : Attribute
    {
        /// <summary>
        /// Defaults are width 100, sort value 1000, searchable on, edit type empty and security
        /// helper EmptyValue. Every other flag is off, and every string is empty rather than null.
        /// </summary>
        public JqGridColumnAttribute()
        {

            Title = string.Empty;
            Width = 100;
            Sortable = false;
            Hidden = false;
            Sort = 1000;
            IsId = false;
            JsonIgnore = false;
            EditType = EditTypeOptions.empty;
            Editable = false;
            SearchAble = true;
            DatabaseFieldName = string.Empty;
            OnDemand = false;
            FilterInlineValue = string.Empty;
            DataInit = string.Empty;
            SecurityColumnSelectHelperValue = SecurityColumnSelectHelper.EmptyValue;
            Align = string.Empty;
            DisableCellHoverToolTip = false;
            Frozen = false;
            StyleString = string.Empty;
            MaxCellHeight200 = false;
        }
        public bool Frozen { get; set; }

        public bool MaxCellHeight200 { get; set; }

        public bool DisableCellHoverToolTip { get; set; }
        public string Align { get; set; }
        public SecurityColumnSelectHelper SecurityColumnSelectHelperValue { get; set; }
        public string DataInit { get; set; }
        public string FilterInlineValue { get; set; }
        public EditTypeOptions EditType { get; set; }
        public string Title { get; set; }
        public bool Editable { get; set; }
        public int Width { get; set; }
        public bool Sortable { get; set; }
        public bool Hidden { get; set; }
        public int Sort { get; set; }
        public bool IsId { get; set; }
        public bool JsonIgnore { get; set; }
        public bool SearchAble { get; set; }
        public bool OnDemand { get; set; }
        public string DatabaseFieldName { get; set; }

        public string StyleString { get; set; }


        /// <summary>
        /// Edit modes for EditType; empty is the value the constructor assigns when no mode is
        /// named.
        /// </summary>
        public enum EditTypeOptions
        {
            empty,
            checkbox,
            select,
            textarea
        }
    }
}
