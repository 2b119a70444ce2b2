/*
 * Carries what DocumentHelper.AddDocument needs to attach a stored file to a row of a named table.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class DocumentAddDto
    {

        public DocumentAddDto(
          long idFileLocation, long id, string table, DocumentTags tag, long createdIdUser, long idClient)
        {
            this.IdFileLocation = idFileLocation;
            this.Tag = tag;
            this.Id = id;
            this.TableName = table;
            this.CreatedIdUser = createdIdUser;
            this.IdClient = idClient;

        }
        public Int64 IdFileLocation { get; set; }
        public Int64 Id { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// The constructor does not set this. AddDocument ignores it and always saves AllowAll.
        /// </summary>
        public DocumentSecurity DocSecurity { get; set; }
        public DocumentTags Tag { get; set; }
        public Int64 CreatedIdUser { get; set; }
        public Int64 IdClient { get; set; }

    }
}
