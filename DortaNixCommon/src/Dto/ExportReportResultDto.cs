/*
 * Builds the client reply for a report export: ReturnValue picks a fixed message, a plain path or
 * an encrypted, query-encoded file path according to Action.
 */
using System.Xml.Serialization;
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
	/// <summary>
	/// Same as the consignment result, plus "Generic_", which adds the encrypted path with no
	/// resource prefix.
	/// </summary>
	public class ExportReportResultDto
	{
		public ExportReportResultDto()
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

        /// <summary>
        /// An empty SubUrlPath adds nothing, so the encrypted path follows Action directly.
        /// </summary>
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
				if (Action == "a-")
				{
					return "Emailed";
				}
				else if (Action == "s-")
				{
					// FilePath is appended as given, without encryption.
					return Action + "/Portal/Reports/ReportExport/" + FilePath;
				}
				else if (Action == "savedfailed")
				{
					return "Failed to update the saved report";
				}
				else if (Action == "Generic_")
				{
					// This check must come before the general non-empty branch, which would
					// otherwise add the resource prefix.
					return Action + FilePath.Encrypt().EncodeQueryString();
				}
				else if (Action != string.Empty)
				{
					return Action + this.GetFormatedSubUrlPath() + FilePath.Encrypt().EncodeQueryString();
				}
				// Reached only when Action is empty.
				return "e";
			}
		}
	}
}
