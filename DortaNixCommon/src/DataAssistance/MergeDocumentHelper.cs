/*
 * Builds merged text and emails from stored merge-document templates. GetMergeData renders the
 * first enabled template of one type with a model. The email path resolves the client that owns an
 * SMTP mapping id. It then gathers that type's enabled subject, text-body and HTML-body templates,
 * preferring the client's own rows and falling back to rows with no client. The HTML-body row may
 * also name an attachment, which is added only if the file exists.
 */
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using MergeDocumentsCollection = BusinessObjects.MergeDocumentsCollection;
using MergeDocumentsQuery = BusinessObjects.MergeDocumentsQuery;
using EntitySpaces.Core;

namespace DortaNix.Common.DataAssistance
{
    public class MergeDocumentHelper
    {
        public static MergeDocumentResultDto GetMergeData(MergeDocumentTypes mergeDocumentType, object model)
        {
            MergeDocumentResultDto result = new MergeDocumentResultDto();

            MergeDocumentsCollection mergeDocuments = new MergeDocumentsCollection();
            MergeDocumentsQuery mergeDocumentsQuery = new MergeDocumentsQuery();
            // The enum's name is matched as stored text. Several enabled rows can match, but only
            // the first one loaded is used.
            mergeDocumentsQuery.Where(mergeDocumentsQuery.MergeDocumentEnabled.Equal(true),
                                      mergeDocumentsQuery.MergeDocumentType.Equal(mergeDocumentType.ToString()));
            mergeDocuments.Load(mergeDocumentsQuery);

            // With no matching row, Text keeps the value the new DTO started with.
            if (mergeDocuments.Count > 0)
            {
                // The key is built from the record id, so two templates never share a key.
                string cacheKey = "MergeDocuments:" + mergeDocuments[0].IdMergeDocuments;
                result.Text = mergeDocuments[0].MergeDocumentText.RazorParse(cacheKey, model);
            }
            return result;
        }
        
        /// <summary>
        /// An id of 0 or less, or one with no matching row, leaves idClient at 0, and the overload
        /// below then adds no client condition.
        /// </summary>
        public static EmailDto GetMergedEmail(string mergeDocumentType, object model, long idClientEmailSmtpMap)
        {
            long idClient = 0;
            if (idClientEmailSmtpMap > 0)
            {
                ClientEmailSmtpQuery clientEmailSmtpQuery = new ClientEmailSmtpQuery();
                clientEmailSmtpQuery.Where(clientEmailSmtpQuery.IdClientEmailSmtp.Equal(idClientEmailSmtpMap));
                clientEmailSmtpQuery.Select(clientEmailSmtpQuery.IdClient);

                ClientEmailSmtpCollection clientEmailSmtp = new ClientEmailSmtpCollection();
                clientEmailSmtp.Load(clientEmailSmtpQuery);

                if (clientEmailSmtp.Count > 0)
                {
                    idClient = clientEmailSmtp[0].IdClient.GetValueOrDefault(0);
                }
            }
            
            return GetMergedEmail(mergeDocumentType, model, idClientEmailSmtpMap, idClient);
        }
        
        public static EmailDto GetMergedEmail(string mergeDocumentType, object model, long idClientEmailSmtpMap, long idClient)
        {
            MergeDocumentsCollection mergeDocuments = new MergeDocumentsCollection();
            MergeDocumentsQuery mergeDocumentsQuery = new MergeDocumentsQuery();
            // Each type name is extended with a suffix. For example, "Invoice" looks for
            // "InvoiceTextBody", "InvoiceHtmlBody" and "InvoiceSubject".
            mergeDocumentsQuery.Where(mergeDocumentsQuery.MergeDocumentEnabled.Equal(true),
                                      mergeDocumentsQuery.MergeDocumentType.In(mergeDocumentType + "TextBody", mergeDocumentType + "HtmlBody", mergeDocumentType + "Subject"));
            if (idClient > 0)
            {
                mergeDocumentsQuery.Where(mergeDocumentsQuery.IdClient.Equal(idClient));
            }

            mergeDocuments.Load(mergeDocumentsQuery);

            // The fallback to rows with no client runs only when the client has none of the three
            // rows. If the client has only a subject, the bodies are not taken from the shared
            // rows.
            if (mergeDocuments.Count == 0 && idClient > 0)
            {
                mergeDocumentsQuery = new MergeDocumentsQuery();
                mergeDocumentsQuery.Where(mergeDocumentsQuery.MergeDocumentEnabled.Equal(true),
                                          mergeDocumentsQuery.MergeDocumentType.In(mergeDocumentType + "TextBody", mergeDocumentType + "HtmlBody", mergeDocumentType + "Subject"),
                                          mergeDocumentsQuery.IdClient.IsNull());
                
                mergeDocuments.Load(mergeDocumentsQuery);
            }
            
            string subject = string.Empty;
            string bodyText = string.Empty;
            string bodyHtml = string.Empty;
            long mergeDocumentAttachmentIdFileLocation = 0;
            foreach (MergeDocuments mergeDocument in mergeDocuments)
            {
                // Removing the type name leaves the suffix, so "InvoiceHtmlBody" becomes
                // "HtmlBody". Rows whose remainder matches no case are ignored. If two rows share
                // a suffix, the last one loaded wins.
                switch (mergeDocument.MergeDocumentType.Replace(mergeDocumentType, string.Empty))
                {
                    case "TextBody":
                        bodyText = mergeDocument.MergeDocumentText.Trim();
                        break;
                    case "HtmlBody":
                        bodyHtml = mergeDocument.MergeDocumentText.Trim();
                        // An HTML body that is only a line break is treated as no HTML body.
                        if (bodyHtml == "<br/>" || bodyHtml == "<br>")
                        {
                            bodyHtml = string.Empty;
                        }
                        // Only the HTML-body row supplies the attachment id.
                        mergeDocumentAttachmentIdFileLocation = mergeDocument.MergeDocumentAttachmentIdFileLocation.GetValueOrDefault(0);
                        break;
                    case "Subject":
                        // Unlike the two bodies, the subject is not trimmed.
                        subject = mergeDocument.MergeDocumentText;
                        break;
                }
            }
            
            EmailDto result = new EmailDto(model, idClientEmailSmtpMap)
                              {
                                  BodyText = bodyText,
                                  BodyHtml = bodyHtml,
                                  Subject = subject
                              };

            if (mergeDocumentAttachmentIdFileLocation > 0)
            {
                FileLocationDto fileLocation = new FileLocationDto(UserSecurityDto.GetCurrentUser(), mergeDocumentAttachmentIdFileLocation);
                // A missing file is skipped without error. The location is resolved for the
                // current user.
                if (System.IO.File.Exists(fileLocation.FullPath))
                {
                    result.AttachmentList.Add(fileLocation.FullPath);
                }
            }
            
            return result;
        }
    }
}
