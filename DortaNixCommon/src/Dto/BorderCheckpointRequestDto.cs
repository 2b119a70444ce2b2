/*
 * Describes one barcode scan sent as a checkpoint: who scanned it, at which branch and location
 * type, by which method and application, and when. Ids start at zero, and the scan date is passed
 * as text that starts empty.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class BorderCheckpointRequestDto
    {
        public BorderCheckpointRequestDto()
        {
            this.Barcode = string.Empty;
            this.UserId = 0;
            this.LocationType = 0;
            this.BranchId = 0;
            this.ScanDate = string.Empty;
            this.MethodId = 0;
            this.ApplicationId = 0;
        }

        public string Barcode { get; set; }

        public int UserId { get; set; }

        public int LocationType { get; set; }

        public int BranchId { get; set; }

        public string ScanDate { get; set; }

        public int MethodId { get; set; }

        public int ApplicationId { get; set; }
    }
}
