/*
 * Queues print jobs in the database and submits them to Google Cloud Print over HTTP.
 * SendPrintJob(dto) saves one CloudPrintJob row per requested copy and sends each one at once
 * through SendPrintJob(long). That method checks the job, printer and file, then calls
 * PrintDocument, which posts the file as a base64 data URL in a multipart form and parses the JSON
 * reply. GetAuthorizeToken caches the OAuth token in a system-wide setting, and PrintDocument
 * clears it and fetches a new one once when the service answers Forbidden. GoogleCloudJobTicket
 * and its section classes give the shape of the serialized ticket sent with each job.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Comminucations
{
    public class GoogleCloudPrintProxy
    {
        #region Add Cloud Print

        /// <summary>
        /// Runs SendPrintJob(dto) on a thread-pool thread.
        /// </summary>
        public Task<bool> SendPrintJobAsync(GoogleCloudPrintJobDto dto)
        {
            return Task.Run(() => SendPrintJob(dto));
        }

        public bool SendPrintJob(GoogleCloudPrintJobDto dto)
        {
            try
            {
                // Both the printer id and the file id must be positive or nothing is created.
                if (dto.IdCloudPrinter <= 0 || dto.IdFileLocation <= 0) return false;

                // Each copy becomes its own job row, sent before the next is created. PrintCount
                // is counted down to 0 on the caller's dto, and a count of 0 or less creates
                // nothing yet still returns true.
                while (dto.PrintCount > 0)
                {
                    var print = new CloudPrintJob();

                    if (dto.IdClient > 0) print.IdClient = dto.IdClient;
                    print.CloudPrintJobStatus = (int)CloudPrintJobStatus.NotSent;
                    print.CloudPrintJobCreatedDate = DateTime.UtcNow;
                    print.CloudPrintJobCreatedIdUser = UserSecurityDto.GetCurrentUser().IdUser;
                    print.IdFileLocation = dto.IdFileLocation;
                    print.IdCloudPrinter = dto.IdCloudPrinter;
                    // Serialized here and read back as a GoogleCloudJobTicket when the job is
                    // sent.
                    print.CloudPrintJobSettingsDto = dto.PrintJobSettings.Serialize();

                    print.Save();

                    // The send result is ignored; true from this method means only that the rows
                    // were created.
                    SendPrintJob(print.IdCloudPrintJob);

                    dto.PrintCount--;
                }

                return true;

            }
            catch (Exception e)
            {
                e.Log();
            }

            return false;
        }

        #endregion

        #region Send Google Cloud Print

        public Task<bool> SendPrintJobAsync(long idCloudPrintJob)
        {
            return Task.Run(() => SendPrintJob(idCloudPrintJob));
        }

        /// <summary>
        /// Returns true only when the service reports success. Each check below that fails appends
        /// a note and saves status Failed, while a missing or already Completed job returns false
        /// unchanged.
        /// </summary>
        public bool SendPrintJob(long idCloudPrintJob)
        {
            try
            {
                var print = new CloudPrintJob();
                if (!print.LoadByPrimaryKey(idCloudPrintJob)) return false;

                //flagged complete don't upload
                if (print.CloudPrintJobStatus == (int) CloudPrintJobStatus.Completed) return false;

                //if printer doesn't exist, don't upload
                var printer = CloudPrinterHelper.GetCloudPrinter(print.IdCloudPrinter.GetValueOrDefault(0));
                // A cancelled printer fails the job the same way as a missing one.
                if (printer == null || printer.CloudPrinterStatus == (int)CloudPrinterStatus.Cancelled)
                {
                    print.CloudPrintJobNotes += "Printer appears inactive";
                    print.CloudPrintJobStatus = (int)CloudPrintJobStatus.Failed;
                    print.Save();
                    return false;
                }

                var printerId = printer.CloudPrinterRemoteId;
                if (printerId == string.Empty)
                {
                    print.CloudPrintJobNotes += "Printer has a configuration issue";
                    print.CloudPrintJobStatus = (int)CloudPrintJobStatus.Failed;
                    print.Save();
                    return false;
                }

                //if file doesn't exist don't upload, because GCP won't print blank pages
                var fileLoc = new FileLocationDto(UserSecurityDto.GetCurrentUser(), print.IdFileLocation.GetValueOrDefault(0));
                if (!File.Exists(fileLoc.FullPath))
                {
                    print.CloudPrintJobNotes += "Print job file is missing";
                    print.CloudPrintJobStatus = (int)CloudPrintJobStatus.Failed;
                    print.Save();
                    return false;
                }

                // A fresh GUID is made on every attempt, stored on the job with the next Save and
                // sent as the job title, so a resend replaces the earlier identifier.
                var uniqueIdentifier = Guid.NewGuid().ToString();
                print.CloudPrintJobUniqueIdentifier = uniqueIdentifier;

                var byteArray = File.ReadAllBytes(fileLoc.FullPath);

                var printJobSettings = print.CloudPrintJobSettingsDto.Deserialize<GoogleCloudJobTicket>();
                // When deserialization yields null, a default ticket with version "1.0" and empty
                // print and scan sections is sent.
                if (printJobSettings == null) printJobSettings = new GoogleCloudJobTicket();


                var printResponseJson = PrintDocument(printerId, uniqueIdentifier, byteArray, printJobSettings, 0);

                // On success the job moves to Pending. On failure only the service message is
                // appended, and the status is left unchanged.
                if (printResponseJson.success)
                {
                    print.CloudPrintJobStatus = (int)CloudPrintJobStatus.Pending;
                    print.Save();
                }
                else
                {
                    print.CloudPrintJobNotes += printResponseJson.message;
                    print.Save();
                }

                return printResponseJson.success;

            }
            catch (Exception e)
            {
                e.Log();
            }

            return false;
        }

        /// <summary>
        /// attemptCountForInvalidTokens limits the token refresh below to one retry.
        /// </summary>
        private GoogleCloudPrintJob PrintDocument(string printerId, string identifier, byte[] document, GoogleCloudJobTicket printJobSettings,
            int attemptCountForInvalidTokens)
        {
            try
            {
                var accessToken = GetAuthorizeToken();

                // An empty token fails the job without any HTTP call.
                if (accessToken == string.Empty)
                {
                    return new GoogleCloudPrintJob()
                    {
                        success = false,
                        message = "Google Auth Token is empty"
                    };
                }

                // Create the request.
                var request =
                    (HttpWebRequest) WebRequest.Create(Consts.GoogleServiceAccount.GoogleCloudPrintUrl + "submit?output=json");
                request.Method = "POST";
                request.Headers.Add("X-CloudPrint-Proxy", "DortaNixServices");
                request.Headers.Add("Authorization", "OAuth " + accessToken);

                // Create POST data and converts it to a byte array.

                var postData = new GooglePostData();
                var ticket = printJobSettings.Serialize();

                postData.Params.Add(new GooglePostDataParam()
                {
                    Name = "printerid",
                    Value = printerId,
                    Type = GooglePostDataParamType.Field
                });

                postData.Params.Add(new GooglePostDataParam()
                {
                    Name = "capabilities",
                    Value = "{\"capabilities\":[{}]}",
                    Type = GooglePostDataParamType.Field
                });

                postData.Params.Add(new GooglePostDataParam()
                {
                    Name = "contentType",
                    Value = "dataUrl",
                    Type = GooglePostDataParamType.Field
                });

                postData.Params.Add(new GooglePostDataParam()
                {
                    Name = "title",
                    Value = identifier,
                    Type = GooglePostDataParamType.Field
                });

                postData.Params.Add(new GooglePostDataParam()
                {
                    Name = "ticket",
                    Value = ticket,
                    Type = GooglePostDataParamType.Field
                });

                // The content is always labelled application/pdf, whatever the file's type.
                var base64 = Convert.ToBase64String(document);
                postData.Params.Add(new GooglePostDataParam()
                {
                    Name = "content",
                    Type = GooglePostDataParamType.Field,
                    Value = "data:application/pdf;base64," + base64
                });

                // GetPostData builds the body with postData.Boundary, which must match the
                // boundary in the ContentType header set next.
                var postContent = postData.GetPostData();
                var byteArray = Encoding.UTF8.GetBytes(postContent);

                // Set up the content type for the POST data.
                request.ContentType = "multipart/form-data; boundary=" + postData.Boundary;

                // The request stream is closed after writing so that the request completes before
                // the response is read.
                var newStream = request.GetRequestStream();

                // Send the data.
                newStream.Write(byteArray, 0, byteArray.Length);
                newStream.Close();


                // Get response. may return a string saying "message":"Invalid parameter: Access Token"
                // or it may be the OK return json.
                var dataStream = request.GetResponse().GetResponseStream();

                var reader = new StreamReader(dataStream);

                var responseFromServer = reader.ReadToEnd();

                // The service's JSON is mapped onto GoogleCloudPrintJob, whose success and message
                // fields drive the caller.
                return responseFromServer.Deserialize<GoogleCloudPrintJob>();
            }
            catch (Exception ex)
            {
                // On the first attempt, any exception whose text contains "Forbidden" clears the
                // stored token and retries with a count of 1, so GetAuthorizeToken fetches a new
                // one; a second Forbidden returns a failure.
                if (ex.ToString().Contains("Forbidden") && attemptCountForInvalidTokens == 0)
                {
                    //clear the token out and try again
                    SystemWideSettingsHelper.SetString(SystemWideSettingsNames.GoogleCloudPrintAuthToken, string.Empty);
                    return PrintDocument(printerId, identifier, document, printJobSettings, ++attemptCountForInvalidTokens);
                }

                return new GoogleCloudPrintJob()
                {
                    success = false,
                    message = ex.Message
                };
            }
        }

        /// <summary>
        /// Returns the stored token when one exists. Otherwise it fetches a new token and stores
        /// it, even when the fetch returns an empty string, in which case PrintDocument reports an
        /// empty token.
        /// </summary>
        public static string GetAuthorizeToken()
        {
            var accessToken = SystemWideSettingsHelper.GetStringOrDefault(SystemWideSettingsNames.GoogleCloudPrintAuthToken, string.Empty);

            if (accessToken != string.Empty) return accessToken;

            accessToken = HelperMethods.GetGoogleAuthorizeToken(GoogleApi.CloudPrint);
            SystemWideSettingsHelper.SetString(SystemWideSettingsNames.GoogleCloudPrintAuthToken, accessToken);

            return accessToken;

        }

        #endregion
    }

    public class GoogleCloudJobTicket
    {
        /// <summary>
        /// Sets defaults so a ticket built with no settings still serializes with a version and
        /// both sections present.
        /// </summary>
        public GoogleCloudJobTicket()
        {
            version = "1.0";
            print = new GoogleCloudJobTicketPrintTicketSection();
            scan = new GoogleCloudJobTicketScanTicketSection();
        }
        /*
            vendor_ticket_item
            color.type (Standard_Color, Standard_MONOCHROME)
            duplex.type (NO_DUPLEX, LONG_EDGE, SHORT_EDGE)
            page_orientation.type (PORTRAIT, LANDSCAPE)
            copies.copies (number)
            margins.left_microns, right_microns, top_microns, bottom_microns
            dpi.horizontal_dpi, vertical_dpi
            fit_to_page.type (NO_FIT, FIT_TO_PAGE, GROW_TO_PAGE, SHRINK_TO_PAGE, FILL_PAGE)
            page_range.interval (e.g. "1,3,5-12" is acceptable) "start"; "end": 
            media_size.width_microns, height_microns, is_continuous_feed
            collate.collate (true/false)
            reverse_order.reverse_order
         */

        public string version { get; set; }
        public GoogleCloudJobTicketPrintTicketSection print { get; set; }

        public GoogleCloudJobTicketScanTicketSection scan { get; set; }
    }

    public class GoogleCloudJobTicketEnums
    {
        public class Color
        {
            public enum Type
            {
                STANDARD_MONOCHROME = 2,
            }
        }

        public class Duplex
        {
            
        }

        public class PageOrientation
        {
            public enum Type
            {
                Portrait = 1,
                Landscape = 2
            }
        }

        public class FitToPage
        {
            
        }

        public class PageRange
        {
            
        }
    }


    /// <summary>
    /// Property names are lower-case with underscores so they serialize under the ticket keys
    /// listed in GoogleCloudJobTicket; sections left unset stay null.
    /// </summary>
    public class GoogleCloudJobTicketPrintTicketSection
    {
        public GoogleVendorTicketItem vendor_ticket_item { get; set; }
        public GoogleColorTicketItem color { get; set; }
        public GoogleDuplexTicketItem duplex { get; set; }
        public GooglePageOrientationTicketItem page_orientation { get; set; }
        public GoogleCopiesTicketItem copies { get; set; }
        public GoogleMarginsTicketItem margins { get; set; }
        public GoogleDpiTicketItem dpi { get; set; }
        public GoogleFitToPageTicketItem fit_to_page { get; set; }
        public GooglePageRangeTicketItem page_range { get; set; }
        public GoogleMediaSizeTicketItem media_size { get; set; }
        public GoogleColateTicketItem collate { get; set; }
        public GoogleReverseOrderTicketItem reverse_order { get; set; }
    }

    public class GoogleVendorTicketItem
    {
        public string id { get; set; }
        public string value { get; set; }
    }
}
