/*
 * Describes one file for an export merge: its full path, an id, an optional stored-file location,
 * and a file name to use, which falls back to the path's own name.
 */
using System.IO;

namespace DortaNix.Common.Dto
{
    public class FileExportMergeDto
    {
        private string overrideFileName = string.Empty;

        public FileExportMergeDto()
        {
            FullFilePath = string.Empty;
            FileLocDto = null;
            Id = 0;
        }

        public string FullFilePath { get; set; }
        public long Id { get; set; }
        public FileLocationDto? FileLocDto { get; set; }

        public string OverrideFileName
        {
            // Only an empty override triggers the fallback, so FullFilePath out\a.csv yields
            // a.csv. An override set to null is returned as null.
            get { return overrideFileName == string.Empty ? Path.GetFileName(FullFilePath) : overrideFileName; }
            set { overrideFileName = value; }
        }
    }
}
