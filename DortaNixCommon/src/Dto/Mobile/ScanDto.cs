/*
 * Base scan record holding a mobile id, a scan date, a user id, a unique guid, the scan type and
 * value, and a headport. The constructor sets ScanDate from DateTime.Today, which is the local
 * date at midnight, and all strings to empty. Trim trims the five strings and throws if any of
 * them is null; IdMobile and ScanDate are left unchanged.
 */
using System;

namespace DortaNix.Common.Dto.Mobile
{
    public class ScanDto
    {
        public ScanDto()
        {
            IdMobile = 0;
            ScanDate = new DateDto(DateTime.Today);
            DortaNixUniqueGuid = string.Empty;
            IdUserAsp = string.Empty;
            ScanType = string.Empty;
            ScanValue = string.Empty;
            headport = string.Empty;
        }

        public Int64 IdMobile { get; set; }
        public DateDto ScanDate { get; set; }
        public string IdUserAsp { get; set; }
        public string DortaNixUniqueGuid { get; set; }

        public string ScanType { get; set; }
        public string ScanValue { get; set; }
        public string headport { get; set; }

        public void Trim()
        {
            IdUserAsp = IdUserAsp.Trim();
            DortaNixUniqueGuid = DortaNixUniqueGuid.Trim();
            ScanType = ScanType.Trim();
            ScanValue = ScanValue.Trim();
            headport = headport.Trim();
        }
    }
}
