/*
 * Holds an id given at construction, with oldest, newest and base dates that all start at
 * DateTime.MinValue until a caller sets them.
 */
using System.Xml.Serialization;
using System;

namespace DortaNix.Common.Dto
{
	public class ExportFileLinkHelperDto
	{
        public ExportFileLinkHelperDto(long id)
        {
            this.Id = id;
            OldestDate = DateTime.MinValue;
            NewestDate = DateTime.MinValue;
            BaseDate = DateTime.MinValue;
        }

        public long Id { get; set; }
        public DateTime OldestDate { get; set; }
        public DateTime NewestDate { get; set; }
        public DateTime BaseDate { get; set; }
    }
}
