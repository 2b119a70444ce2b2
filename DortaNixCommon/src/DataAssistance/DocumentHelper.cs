/*
 * Reads and writes Document rows that link stored files to rows of other tables by table name and
 * primary key. Lookups return FileLocationDto handles. The single lookups keep only active
 * documents, while lists and counts also keep those pending an export check. The consignment
 * lookups also check the owning customer's client settings and return null when that client opts
 * out of the third-party file. Failures in the single lookups and in AddDocument are logged and
 * reported as null or false; the count and list methods let exceptions propagate.
 */
using BusinessObjects;
using System.Collections.Generic;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools;

namespace DortaNix.Common.DataAssistance
{
    public class DocumentHelper
    {
        public static FileLocationDto GetThirdPartyConsignment(long idConsignment)
        {
            return GetConsignmentLabelThirdParty(idConsignment, DocumentTags.ConsignmentOrginalCustomerConsignment);
        }

        public static FileLocationDto GetThirdPartyLabel(long idConsignment)
        {
            return GetConsignmentLabelThirdParty(idConsignment, DocumentTags.ConsignmentOrginalCustomerLabel);

        }
        public static FileLocationDto GetThirdPartyDangerousGoods(long idConsignment)
        {
            return GetConsignmentLabelThirdParty(idConsignment, DocumentTags.ConsignmentDangerousGoodsPaperwork);
        }
        /// <summary>
        /// Returns the newest active document with the given tag on the consignment; descending
        /// IdDocument puts it first. Null means no document, a suppressing client setting, or a
        /// logged error.
        /// </summary>
        private static FileLocationDto GetConsignmentLabelThirdParty(long idConsignment, DocumentTags docType)
        {
            try
            {
                var qry = new DocumentQuery();
                qry.Where(qry.DocumentPK.Equal(idConsignment) & qry.DocumentTable.Equal("Consignment")
                    & qry.DocumentStatus.Equal(DocumentStatus.Active.ToInt())
                     & qry.DocumentTag.Equal(docType.ToString()));

                qry.OrderBy(qry.IdDocument.Descending);

                var res = new DocumentCollection();
                res.Load(qry);

                if (res.Count > 0)
                {
                    //but we will first check to see if we have a 3rd party label for teh customer

                    ConsignmentQuery conQry = new ConsignmentQuery("q3");
                    // The consignment query yields the customer client id. The client query counts
                    // that client only if its setting for this tag is false, and any such row
                    // suppresses the document. Dangerous goods paperwork is suppressed when either
                    // setting is false.
                    ClientQuery cliQry = new ClientQuery("q4");
                    conQry.Select(conQry.ConsignCustomerIdClient);
                    conQry.Where(conQry.IdConsignment == idConsignment);

                    cliQry.Where(cliQry.IdClient.In(conQry));
                    if (docType == DocumentTags.ConsignmentOrginalCustomerConsignment)
                        cliQry.Where(cliQry.ClientUse3rdPartyConIfAvailable == false);
                    else if (docType == DocumentTags.ConsignmentOrginalCustomerLabel)
                        cliQry.Where(cliQry.ClientUse3rdPartyLabelIfAvailable == false);
                    else if (docType == DocumentTags.ConsignmentDangerousGoodsPaperwork)
                        cliQry.Where(cliQry.Or(
                            cliQry.ClientUse3rdPartyConIfAvailable == false, 
                            cliQry.ClientUse3rdPartyLabelIfAvailable == false));

                    if (cliQry.GetRecordCount() > 0)
                        return null;

                    // Security is passed as null, and a missing file location id becomes 0.
                    return new FileLocationDto(null, res[0].IdFileLocation ?? 0);
                }
            }
            catch (System.Exception ex)
            {
                ExceptionExtensions.Log(ex);

            }

            return null;
        }

        /// <summary>
        /// Same newest-active lookup for a manifest, with no client setting check.
        /// </summary>
        public static FileLocationDto GetManifestThirdParty(long idManifest)
        {
            
            try
            {
                var qry = new DocumentQuery();
                qry.Where(qry.DocumentPK.Equal(idManifest) & qry.DocumentTable.Equal("Manifest")
                    & qry.DocumentStatus.Equal(DocumentStatus.Active.ToInt())
                     & qry.DocumentTag.Equal(DocumentTags.ManifestOriginal.ToString()));

                qry.OrderBy(qry.IdDocument.Descending);

                var res = new DocumentCollection();
                res.Load(qry);

                if (res.Count > 0)
                {
                    return new FileLocationDto(null, res[0].IdFileLocation??0);
                }
            }
            catch (System.Exception ex)
            {
                ExceptionExtensions.Log(ex);

            }

            return null;
        }

        /// <summary>
        /// Saves a new Document and returns true on success. Security is always AllowAll. Misc
        /// consignment paperwork starts as PendingExportCheck instead of Active. User and client
        /// ids are stored only when above zero.
        /// </summary>
        public static bool AddDocument(DocumentAddDto dto)
        {
            try
            {

                Document doc = new Document();
                doc.IdFileLocation = dto.IdFileLocation;
                doc.DocumentPK = dto.Id;
                doc.DocumentSecurity = DocumentSecurity.AllowAll.ToInt();
                doc.DocumentStatus = DocumentStatus.Active.ToInt();

                if (dto.Tag == DocumentTags.ConsignmentMiscPaperwork)
                    doc.DocumentStatus = DocumentStatus.PendingExportCheck.ToInt();

                if (dto.CreatedIdUser > 0)
                    doc.DocumentCreatedIdUser = dto.CreatedIdUser;
                if (dto.IdClient > 0)
                    doc.IdClient = dto.IdClient;

                doc.DocumentCreatedDateTime = System.DateTime.UtcNow;
                doc.DocumentTable = dto.TableName;
                doc.DocumentTag = dto.Tag.ToString();
                doc.Save();
                return true;
            }
            catch (System.Exception ex)
            {
                ExceptionExtensions.Log(ex);

            }

            return false;
        }

        /// <summary>
        /// Counts with no security filtering.
        /// </summary>
        public static int GetDocumentsCount(long idPk, string tableName)
        {
            return GetDocumentsCount(idPk, tableName, null);
        }

        /// <summary>
        /// Counts active or pending-export documents that have a file location. A null
        /// userSecurityDto adds no filters. Users limited to customer clients lose
        /// HideCustomerAgent and HideCustomerOnly documents. Agent-limited users lose
        /// HideCustomerAgent and HideAgentOnly documents.
        /// </summary>
        public static int GetDocumentsCount(long idPk, string tableName, UserSecurityDto userSecurityDto)
        {

            var qry = new DocumentQuery();
            qry.Where(qry.DocumentPK.Equal(idPk) & qry.DocumentTable.Equal(tableName)
            & qry.Or(
                qry.DocumentStatus.Equal(DocumentStatus.Active.ToInt()),
                qry.DocumentStatus.Equal(DocumentStatus.PendingExportCheck.ToInt()))
            & qry.IdFileLocation.GreaterThan(0));

            if (userSecurityDto != null && userSecurityDto.LimitCustomerIdClient.Count > 0)
            {
                qry.Where(qry.DocumentSecurity.NotEqual(DocumentSecurity.HideCustomerAgent),
                    qry.DocumentSecurity.NotEqual(DocumentSecurity.HideCustomerOnly));
            }
            if (userSecurityDto != null && userSecurityDto.LimitAgentIdClient.Count > 0)
            {
                qry.Where(qry.DocumentSecurity.NotEqual(DocumentSecurity.HideCustomerAgent),
                    qry.DocumentSecurity.NotEqual(DocumentSecurity.HideAgentOnly));
            }

            return qry.GetRecordCount();
        }


        /// <summary>
        /// Lists the same documents GetDocumentsCount counts, in load order. Here userSecurityDto
        /// must not be null, since its lists are read directly; it is also passed into each
        /// FileLocationDto.
        /// </summary>
        public static List<FileLocationDto> GetDocuments(long idPk, string tableName, UserSecurityDto userSecurityDto)
        {
            var qry = new DocumentQuery();
            qry.Where(qry.DocumentPK.Equal(idPk) & qry.DocumentTable.Equal(tableName)
                & qry.Or(
                    qry.DocumentStatus.Equal(DocumentStatus.Active.ToInt()),
                    qry.DocumentStatus.Equal(DocumentStatus.PendingExportCheck.ToInt()))
                );

            if (userSecurityDto.LimitCustomerIdClient.Count > 0)
            {
                qry.Where(qry.DocumentSecurity.NotEqual(DocumentSecurity.HideCustomerAgent),
                    qry.DocumentSecurity.NotEqual(DocumentSecurity.HideCustomerOnly));
            }
            if (userSecurityDto.LimitAgentIdClient.Count > 0)
            {

                qry.Where(qry.DocumentSecurity.NotEqual(DocumentSecurity.HideCustomerAgent),
                    qry.DocumentSecurity.NotEqual(DocumentSecurity.HideAgentOnly));
            }

            // Rows without a file location are filtered out, so the 0 fallback below is never used
            // to build a handle.
            qry.Where(qry.IdFileLocation.GreaterThan(0));
            var res = new DocumentCollection();
            res.Load(qry);

            List<FileLocationDto> images = new List<FileLocationDto>();
            foreach (var doc in res)
            {
                var img = new FileLocationDto(userSecurityDto, doc.IdFileLocation ?? 0);
                images.Add(img);
            }


            return images;
        }
    }
}
