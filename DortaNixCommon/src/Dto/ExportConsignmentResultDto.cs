/*
 * Holds an export outcome and condenses it into one string through ReturnValue.
 */
using System.Xml.Serialization;
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
	public class ExportConsignmentResultDto
	{
		public ExportConsignmentResultDto()
		{
			Success = false;
			FilePath = string.Empty;
			Action = string.Empty;
			SubUrlPath = string.Empty;
		}

		public bool Success { get; set; }
		public string FilePath { get; set; }
		public string Action { get; set; }
		public string SubUrlPath { get; set; }

        private string GetFormatedSubUrlPath()
        {
			if (SubUrlPath == string.Empty)
			{
				return SubUrlPath;
			}
			else
			{
				return $"/Resource/{SubUrlPath}?id=";
			}
        }
        public string ReturnValue
        {
            get
            {
                // Checks run in order. "a-" gives "Emailed", "s-" a report export path,
                // "savedfailed" a fixed failure message, and an empty Action gives "e". Any other
                // Action gives a link ending in FilePath passed through Encrypt and
                // EncodeQueryString. For Action "X" and SubUrlPath "Dl" the link starts
                // "X/Resource/Dl?id=", and with an empty SubUrlPath the path follows Action
                // directly.
                if (Action == "a-")
                {
                    return "Emailed";
                }
                else if (Action == "s-")
                {
                    return Action + "/Portal/Reports/ReportExport/" + FilePath;
                }
                else if (Action == "savedfailed")
                {
                    return "Failed to update the saved report";
                }
                else if (Action != string.Empty)
                {
                    return Action + this.GetFormatedSubUrlPath() + FilePath.Encrypt().EncodeQueryString();
                }
                return "e";
            }
        }
    }
}
