/*
 * Wraps an Amazon S3 object and sets CreatedDateTime from a timestamp in its key when one parses,
 * else from LastModified; dto is read before the try, so it must not be null.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class S3ObjectSortDto
    {
        public S3ObjectSortDto(Amazon.S3.Model.S3Object dto)
        {
            S3Obj = dto;
            CreatedDateTime = dto.LastModified; 
            var filename = dto.Key;
            try
            {
                var sMarker = "dortanix_backup_";
                // Only a marker found after position 0 counts; the rest of the key, with its
                // extension removed, must match the format exactly, or the swallowed parse error
                // leaves LastModified in place.
                var intStart = filename.IndexOf(sMarker);
                if (intStart > 0)
                {
                    filename = filename.Substring(intStart + sMarker.Length);
                    filename = System.IO.Path.GetFileNameWithoutExtension(filename);
                    CreatedDateTime = DateTime.ParseExact(filename, "yyyy_MM_dd_HHmmss_fffffff", System.Globalization.CultureInfo.InvariantCulture);
                }
               
            }
            catch { }
        }

        public DateTime CreatedDateTime { get; set; }
        public Amazon.S3.Model.S3Object S3Obj { get; set; }
    }
}
