/*
 * Report name plus three ids, the second and third held as text.
 */
using System.Xml.Serialization;

namespace DortaNix.Common.Dto
{
	public class ExportReportParaDto
	{
        public ExportReportParaDto()
        {
			reportName = string.Empty;
			id = 0;
			id2 = string.Empty;
			id3 = string.Empty;
		}

        public string reportName { get; set; }
		public long id { get; set; }
		public string id2 { get; set; }
		public string id3 { get; set; }

        /// <summary>
        /// TryParse leaves 0 on failure, so null, "12a" or a number beyond long range all yield 0,
        /// while "123" yields 123; id3AsLong does the same for id3.
        /// </summary>
        public long id2AsLong()
        {
			long value = 0;
			long.TryParse(id2, out value);
			return value;
		}

		public long id3AsLong()
		{
			long value = 0;
			long.TryParse(id3, out value);
			return value;
		}

	}
}
