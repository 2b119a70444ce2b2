/*
 * Records upload history for a file as a list of entries. Each entry holds a file location id, an
 * upload date kept as text and an index.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class FileUploadArchiveDto
    {
        public FileUploadArchiveDto()
        {
            History = new List<FileUploadArchiveDto2>();
        }
        public List<FileUploadArchiveDto2> History { get; set; }
    }
    [Serializable]
    public class FileUploadArchiveDto2
    {
        /// <summary>
        /// There is no parameterless constructor, so every entry must be built with all three
        /// values.
        /// </summary>
        public FileUploadArchiveDto2(long idFileLocation, string date, int index)
        {
            IdFileLocation = idFileLocation;
            DateUploaded = date;
            Index = index;
        }
        public long IdFileLocation { get; set; }
        public string DateUploaded { get; set; }
        public int Index { get; set; }
    }
}
