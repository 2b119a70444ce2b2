/*
 * Reports the outcome of an import: notes, a status starting as Pending, a manifest id, error
 * codes and a list of ids, with both lists created empty so they can be appended to at once.
 */
namespace DortaNix.Common.Dto
{
    using System.Collections.Generic;
    using DortaNix.Common.Enumerator;

    public class ImportResult
    {
        public ImportResult()
        {
            this.Notes = string.Empty;

            this.Status = ImportFileStatus.Pending;

            this.IdManifest = 0;

            this.ErrorCodes = new List<string>();

            this.IdList = new List<long>();
        }

        public string Notes { get; set; }

        public ImportFileStatus Status { get; set; }

        public long IdManifest { get; set; }

        public List<string> ErrorCodes { get; set; }

        public List<long> IdList { get; set; }
    }
}
