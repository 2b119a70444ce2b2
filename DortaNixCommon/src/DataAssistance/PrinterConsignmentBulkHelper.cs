/*
 * Renders a PDF for each of a client's consignments, either the consignment document or its label,
 * in parallel and sends each one to a cloud printer. Run drops the consignments that cannot be
 * loaded, belong to another client or have no document, and records each rendered copy in a lookup
 * shared by the workers. A second shared map marks each consignment as pending or sent; both maps
 * are guarded by locks. Every third rendered file triggers CheckForProcessing, which sends
 * rendered files until it meets one still missing. A final pass after all workers finish sends
 * whatever remains.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using BusinessObjects;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

#endregion

namespace DortaNix.Common.DataAssistance {
    /// <summary>
    ///     Helper class for Printer Consignment Bulk exports.
    /// </summary>
    public class PrinterConsignmentBulkHelper {
        #region Constructors

        /// <summary>
        ///     Constructor.
        /// </summary>
        public PrinterConsignmentBulkHelper(
            long idClient,
            List<long> idConsignmentList,
            ExportConsignmentDataType dataType,
            long idPrinter,
            bool isCustomerLogin,
            bool isAgentLogin) {
            this.IdClient = idClient;
            IdConsignmentList = idConsignmentList;
            this.DataType = dataType;
            this.IdPrinter = idPrinter;
            this.IsCustomerLogin = isCustomerLogin;
            this.IsAgentLogin = isAgentLogin;
        }

        #endregion

        #region Fields, Properties & Methods

        private long IdClient { get; set; }
        private List<long> IdConsignmentList { get; set; }
        public ExportConsignmentDataType DataType { get; set; }
        public long IdPrinter { get; set; }
        public bool IsCustomerLogin { get; set; }
        public bool IsAgentLogin { get; set; }

        /// <summary>
        ///     Starts the Bulk Creation Process.
        /// </summary>
        public void Run() {
            // Nothing runs for an empty list or a non-positive printer or client id.
            if (this.IdConsignmentList.Count <= 0 || this.IdPrinter <= 0 || this.IdClient <= 0) {
                return;
            }

            // Maps each rendered consignment to its copied file; entries are only added.
            var idConLookup = new Dictionary<long, FileLocationDto>();
            // False means pending and true means sent; a removed key means the consignment was
            // dropped. Dictionary.Add throws on a duplicate id, so a list with repeats fails
            // before any worker starts.
            var idConCompleted = new Dictionary<long, bool>();

            // Load up all consignments planned for a print.
            foreach (var idConsignment in this.IdConsignmentList) {
                idConCompleted.Add(idConsignment, false);
            }

            var index = 0;
            Parallel.ForEach(
                this.IdConsignmentList,
                new ParallelOptions { MaxDegreeOfParallelism = 15 },
                idConsignment => {
                    try {
                        // Load up the primary objects for what we need.
                        var con = new Consignment();
                        // A consignment that is not found, or whose client differs from IdClient,
                        // is dropped from the pending map so the printing passes do not wait on
                        // it.
                        if (!con.LoadByPrimaryKey(idConsignment) || con.IdClient != this.IdClient) {
                            // Remove missing or invalid consignment assignment.
                            lock (idConCompleted) {
                                idConCompleted.Remove(idConsignment);
                            }

                            return;
                        }

                        // Label files get a "_L" suffix, so a label and a consignment PDF for the
                        // same number get different names.
                        var sub = string.Empty;
                        if (this.DataType == ExportConsignmentDataType.Labels) {
                            sub = "_L";
                        }

                        // We need to choose a resulting file name. This name will get an incremental number appended if the file already exists.
                        var filePath = Path.Combine(
                            Consts.BaseTEMPFolderPath,
                            "Consignment_" + con.ConsignmentNumber.EnsureIOValid() + sub + ".pdf");

                        // Example for number ABC as a label: if Consignment_ABC_L.pdf exists, the
                        // loop tries 1_Consignment_ABC_L.pdf, then 2_Consignment_ABC_L.pdf, until
                        // a name is free.
                        var incInt = 1;
                        lock (idConCompleted) {
                            while (File.Exists(filePath)) {
                                filePath = Path.Combine(
                                    Consts.BaseTEMPFolderPath,
                                    incInt++ + "_Consignment_" + con.ConsignmentNumber.EnsureIOValid() + sub + ".pdf");
                            }
                        }

                        // Generate the report as required, first by looking for a third party resource.
                        var reportTemplateHelper = new ReportTemplateHelper();
                        ReportTemplateResultDto resourceReportTemplateResultDto = null;
                        FileLocationDto thirdPartyFileLocationDto = null;

                        // A third-party label takes precedence; the report template is rendered
                        // only when none exists.
                        if (this.DataType == ExportConsignmentDataType.Labels) {
                            thirdPartyFileLocationDto = DocumentHelper.GetThirdPartyLabel(idConsignment);
                            if (thirdPartyFileLocationDto == null) {
                                var reportTemplateResultDto = reportTemplateHelper.GetIdFileLocationOfReportTemplate(
                                    ReportTemplateType.ConsignmentLabel,
                                    con);
                                if (reportTemplateResultDto != null &&
                                    reportTemplateResultDto.ReportTemplateDto != null) {
                                    var dictionary = new Dictionary<string, dynamic>();
                                    dictionary.Add("idConsignment", idConsignment);
                                    reportTemplateResultDto.ReportTemplateDto.RenderReport(this.IdClient, dictionary);
                                    resourceReportTemplateResultDto = reportTemplateResultDto;
                                }
                            }
                        }

                        // Consignments follow the same order as labels, but a rendered template
                        // also gets a dangerous goods cover added.
                        if (this.DataType == ExportConsignmentDataType.Consignments) {
                            thirdPartyFileLocationDto = DocumentHelper.GetThirdPartyConsignment(idConsignment);
                            if (thirdPartyFileLocationDto == null) {
                                var reportTemplateResultDto = reportTemplateHelper.GetIdFileLocationOfReportTemplate(
                                    ReportTemplateType.Consignment,
                                    con);
                                if (reportTemplateResultDto != null &&
                                    reportTemplateResultDto.ReportTemplateDto != null) {
                                    var dictionary = new Dictionary<string, dynamic>();
                                    dictionary.Add("idConsignment", idConsignment);
                                    reportTemplateResultDto.ReportTemplateDto.RenderReport(this.IdClient, dictionary);
                                    ReportTemplateHelper.AddConsignmentDangerousGoodsCover(
                                        reportTemplateResultDto.ReportTemplateDto,
                                        con);
                                    resourceReportTemplateResultDto = reportTemplateResultDto;
                                }
                            }
                        }

                        // Data types other than Labels and Consignments, and consignments with no
                        // template, reach this point with nothing to print and are dropped.
                        if (resourceReportTemplateResultDto == null && thirdPartyFileLocationDto == null) {
                            lock (idConCompleted) {
                                idConCompleted.Remove(idConsignment);
                            }

                            return;
                        }

                        // Render an actual consignment to avoid the callback issue with Stimulsoft.
                        if (resourceReportTemplateResultDto != null) {
                            // Writes the rendered template as a PDF to the temp name chosen above.
                            resourceReportTemplateResultDto
                                .ReportTemplateDto
                                .Export(ReportFrameworkExportType.Pdf, filePath);
                        } else if (thirdPartyFileLocationDto != null) {
                            // A third-party document is used from its own location, so the chosen
                            // temp name is not used.
                            filePath = thirdPartyFileLocationDto.FullPath;
                        }

                        if (this.DataType == ExportConsignmentDataType.Labels) {
                            // Runs on the PDF just produced, before it is copied.
                            ReportHelper.LookForLabelMultiPrints(this.IdClient, new List<long> { idConsignment }, filePath);
                        }

                        // Copy to allow for naming (GUID).
                        var fileLocationDto = new FileLocationDto(null, Path.GetFileName(filePath));
                        // File.Copy throws if the destination exists; the catch then drops the
                        // consignment.
                        File.Copy(filePath, fileLocationDto.FullPath);

                        lock (idConLookup) {
                            // The counter and the lookup share the lock on idConLookup. With index
                            // at 3, 6, 9 and so on, a partial pass is run so earlier files can
                            // print while other workers are still rendering.
                            index++;
                            idConLookup.Add(idConsignment, fileLocationDto);
                            if (index % 3 == 0) {
                                this.CheckForProcessing(idConLookup, idConCompleted, false);
                            }
                        }
                    }
                    catch (Exception ex) {
                        // Any failure drops the consignment, so a partial pass does not wait on
                        // it, and the exception is logged.
                        lock (idConCompleted) {
                            idConCompleted.Remove(idConsignment);
                        }

                        ex.Log();
                    }
                });

            // The final pass uses skipMissing, so consignments that were never rendered are passed
            // over instead of ending the pass.
            this.CheckForProcessing(idConLookup, idConCompleted, true);
        }

        /// <summary>
        /// Holds the idConCompleted lock for the whole pass. Sent entries are skipped. A pending
        /// entry that has no rendered file ends a partial pass there, but the final pass steps over
        /// it. Every other pending entry is sent to the printer.
        /// </summary>
        private void CheckForProcessing(
            Dictionary<long, FileLocationDto> idConLookup,
            Dictionary<long, bool> idConCompleted,
            bool skipMissing) {
            var conProcessedIDs = new List<long>();
            lock (idConCompleted)
            try {
                foreach (var idConsignment in idConCompleted.Keys) {
                    if (idConCompleted[idConsignment]) {
                        continue;
                    }

                    if (!idConCompleted[idConsignment] &&
                        !idConLookup.ContainsKey(idConsignment)) {
                        if (skipMissing) {
                            continue;
                        }

                        // The finally block still runs, so the entries sent before this point are
                        // marked as sent.
                        return;
                    }

                    // The id is recorded before the send, so it is marked as sent even when
                    // SendPrintJob returns false, and it is not retried.
                    conProcessedIDs.Add(idConsignment);
                    var fileLocationDto = idConLookup[idConsignment];
                    // Only a successful consignment print updates the record; labels never change
                    // it.
                    if (CloudPrinterHelper.SendPrintJob(this.IdPrinter, fileLocationDto) &&
                        this.DataType == ExportConsignmentDataType.Consignments) {
                        var con = new Consignment();
                        con.LoadByPrimaryKey(idConsignment);

                        // Only when the user is neither a customer nor an agent does a print clear
                        // the print-required flag.
                        if (!this.IsCustomerLogin && !this.IsAgentLogin) {
                            con.ConsignmentPrintReq = false;
                        }

                        // The first print time is set once in UTC and kept on later prints.
                        if (con.ConsignmentFirstPrint == null) {
                            con.ConsignmentFirstPrint = DateTime.UtcNow;
                        }

                        con.Save();
                    }
                }
            }
            finally {
                // Marking happens after enumeration, because changing a value during the foreach
                // over Keys would make the enumerator throw.
                foreach (var conProcessedID in conProcessedIDs) {
                    idConCompleted[conProcessedID] = true;
                }
            }
        }

        #endregion
    }
}
