/*
 * Holds display settings for a form group box: title and icon, up to two buttons, security values,
 * help and refresh icons, the wrapping tag and the column width. Defaults give a div wrapper, an
 * fa-square icon, a colMd6 width and empty texts, with both security values null.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class FormGroupboxHelperDto
    {
        public FormGroupboxHelperDto(string title)
        {
            Title = title;
            IconName = "fa-square";
            Classes = "";
            ShowHelpIcon = false;
            ShowRefreshIcon = false;
            WidgetName = string.Empty;
            ButtonText = string.Empty;
            Desciption = string.Empty;
            ButtonClass = string.Empty;
            ButtonIcon = string.Empty;
            ButtonText2 = string.Empty;
            ButtonClass2 = string.Empty;
            ButtonIcon2 = string.Empty;
            SettingsIconRequired = false;
            OverrideTitle = string.Empty;
            DefaultSecurityValue = null;
            DefaultSecurityValueSettingsIcon = null;
            WrappingTag = "div";
            WidgetAllowCollapse = false;
            ForceWidgetRightHeaderSection = false;
            WidthBeenSet = false;
            OverrideSecurityPermissionPage = string.Empty;
            IgnoreVerticalScroll = false;
        }
        public bool WidgetAllowCollapse { get; set; }
        public bool ForceWidgetRightHeaderSection { get; set; }
        public SecurityValue? DefaultSecurityValue { get; set; }
        public SecurityValue? DefaultSecurityValueSettingsIcon { get; set; }
        public bool IgnoreVerticalScroll { get; set; }
        public string WrappingTag { get; set; }
        public bool SettingsIconRequired { get; set; }
        public string IconName { get; set; }
        public string Title { get; set; }
        public string OverrideSecurityPermissionPage { get; set; }
        public string OverrideTitle { get; set; }
        public bool WidthBeenSet { get; set; }
        /// <summary>
        /// width starts at colMd6 without setting WidthBeenSet, so readers can tell the default
        /// apart from a chosen width.
        /// </summary>
        private ColMdWidth width = ColMdWidth.colMd6;
        public ColMdWidth Width
        {
            get { return width; }
            set
            {
                // Any assignment sets WidthBeenSet, even one that writes colMd6 again.
                WidthBeenSet = true;
                width = value;
            }
        }
        public string Classes { get; set; }
        public bool ShowHelpIcon { get; set; }
        public bool ShowRefreshIcon { get; set; }
        public string Desciption { get; set; }
        public string WidgetName { get; set; }
        public string ButtonText { get; set; }
        public string ButtonClass { get; set; }
        public string ButtonIcon { get; set; }
        public string ButtonText2 { get; set; }
        public string ButtonClass2 { get; set; }
        public string ButtonIcon2 { get; set; }
        /// <summary>
        /// Lowercases the enum name and wraps md in dashes, so colMd6 gives colmd6, then col-md-6.
        /// </summary>
        public string WidthClassName => Width.ToString().ToLower().Replace("md", "-md-");
    }
}
