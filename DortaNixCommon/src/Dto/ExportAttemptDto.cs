/*
 * Tracks retries for exporting one row: its data type, the first, last and next attempt times, an
 * attempt count and a progress stage. Defaults are DateTime.MinValue for all three times, zero for
 * ids and the count, UnknownScans and Stage1.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
	public class ExportAttemptDto
	{
        public ExportAttemptDto()
        {
			ExportRowId = 0;
			ExportDataType = ExportDataTypes.UnknownScans;
			FirstAttemptedExport = DateTime.MinValue;
			LastAttemptedExport = DateTime.MinValue;
			NextAttemptExport = DateTime.MinValue;
			IdExportAttempt = 0;
			TotalAttempts = 0;
			AttemptProgressState = ExportAttemptProgress.Stage1;
		}

        public long ExportRowId { get; set; }
		public ExportDataTypes ExportDataType { get; set; }
		public DateTime FirstAttemptedExport { get; set; }
		public DateTime LastAttemptedExport { get; set; }
		public DateTime NextAttemptExport { get; set; }
		public long IdExportAttempt { get; set; }
		public int TotalAttempts { get; set; }
		public ExportAttemptProgress AttemptProgressState { get; set; }
	}
}
