/*
 * Holds process-wide settings as public statics: fixed values, values read from the app
 * configuration, lazily cached lookups, system ids read from the database, folder paths and export
 * templates. Most lazy members keep a private backing field with a sentinel (null, string.Empty, 0
 * or -1) and fill it on first read, so later configuration changes are not seen until the process
 * restarts. The sentinel decides whether a failed or empty read is retried on the next access.
 * Connection strings fall back along chains that end at ConnectionString, and many folder getters
 * build on BaseFolderPath and create their folder as a side effect of being read. SystemIdUser and
 * SystemIdClient query the user table only when IsCustomerInstalledPackage is true or unknown.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace DortaNix.Common
{
    /// <summary>
    /// Static-only holder; nothing here creates an instance. Nested classes below are separate
    /// types, so their field initializers run when each nested class is first touched, not when
    /// Consts itself is first used.
    /// </summary>
    public class Consts
    {
        #region Consts

        /// <summary>
        /// Ceiling kept just under int.MaxValue (2,147,483,647); the gap is 3,647.
        /// </summary>
        public static int LargestSqlInt = 2147480000;
        /// <summary>
        /// Decimal ceiling with two fixed decimal places, on the same scale as LargestSqlInt but
        /// multiplied by 100.
        /// </summary>
        public static decimal LargestSqlDec = 214748000000.00M;
        /// <summary>
        /// Static field initializers like this one read AppSettings once, when Consts is first
        /// used; the ?? default applies only when the key is not configured, because AppSettings
        /// returns null for an unknown key.
        /// </summary>
        public static string PlivoUrl = ConfigurationManager.AppSettings["PlivoUrl"] ?? "https://api.plivo.com/v1/";

        // Amazon Connection Info
        public static string AwsAmazonBucketName = ConfigurationManager.AppSettings["AwsAmazonBucketName"] ?? "";
        /// <summary>
        /// Plain assignable statics like the bucket names start empty and keep whatever a caller
        /// assigns at runtime; no config key is read for them.
        /// </summary>
        public static string AwsAmazonBucketNameSQL = "";
        public static string AwsAmazonBucketNameSQLBAK = "";
        public static string AwsAmazonBucketNameReports = "";
        /// <summary>
        /// Read once at type initialization; an empty value from the ?? fallback is kept as is and
        /// is not re-read later.
        /// </summary>
        public static string AwsAmazonAccessKeyId = ConfigurationManager.AppSettings["AwsAmazonAccessKeyId"] ?? "";
        public static string AwsAmazonSecretAccessKey = ConfigurationManager.AppSettings["AwsAmazonSecretAccessKey"] ?? "";
        /// <summary>
        /// Unlike the other AWS entries, this one falls back to a fixed endpoint rather than to an
        /// empty string when the key is not configured.
        /// </summary>
        public static string AwsAmazonServiceUrl = ConfigurationManager.AppSettings["AwsAmazonServiceUrl"] ?? "https://s3.ap-southeast-1.amazonaws.com";

        // Wasabi Connection Info
        public static string WasabiAccessKeyId = "";
        /// <summary>
        /// The Wasabi, Gisgraphy, HERE and Stimulsoft values are not read from configuration here;
        /// they hold only what is assigned at runtime.
        /// </summary>
        public static string WasabiSecretAccessKey = "";
        public static string WasabiEndpoint = "";
        public static string GisgraphyUrl = "";
        public static string GisgraphyApiKey = "";

        public static string HereApiUrl = "";

        public static string StimulsoftLicenceKey = "";
        #region DefaultSettings

        // Demo Account Id Client
        public static long DefaultDemoIdClient = 35121;
        /// <summary>
        /// Equal to ZalnozaIdClient, so both names refer to the same client.
        /// </summary>
        public static long DefaultDemoGpsDataFromIdClient = 35114;

        // Customisable default settings - if not client specific
        public static string AddressPointUnknownNameSuccessGps = "Unknown";
        /// <summary>
        /// Three separate labels let callers tell how an unknown address point arose; comparing
        /// against these fields, not literals, keeps callers in step if a label changes.
        /// </summary>
        public static string AddressPointUnknownReverseGeoName = "Unknown Pre GPS Lookup";
        public static string AddressPointUnknownNameFailedGps = "Unknown Manual Lookup";
        /// <summary>
        /// Fixed invoice line description; no per-client or per-country variant is chosen here.
        /// </summary>
        public static string DortaNixInvoiceDetailDesc = "DortaNix Cloud Services - per consignment rate";

        // Mapping on name for 'Runsheet' in tbl_report, and name in ReportTemplate Table 
        public static string RunsheetCustomerName = "Runsheet";

        // DortaNix Sender/Receiver Numeric Codes
        public static string RedDortaNixNumber = "44440";

        // import order settings
        public static int MaxImageFileSizeImported = 300000; // 300KB max default

        // Merge Attribute on Import Order
        public static string DortaNixEDIMergeAttribute = "@TV";

        /// <summary>
        /// Two fixed endpoints; which one a caller picks is decided outside this class.
        /// </summary>
        public static string BorderApiUrl = "https://api.borderexpress.com.au";
        public static string BorderTestApiUrl = "https://integrationapi.borderexpress.com.au";

        /// <summary>
        /// Assignable at runtime; its initial value is Sunday.
        /// </summary>
        public static DayOfWeek ReportsStartDayOfWeek = DayOfWeek.Sunday;

        // EDI Export Rules
        public static long DirectFreightIdExportRule = 180738;
        /// <summary>
        /// These export rule ids are plain assignable longs, each distinct, matched by id rather
        /// than by name.
        /// </summary>
        public static long DirectFreightManifestIdExportRule = 326388;
        public static long CouriersPleaseIdExportRule = 188313;
        public static long FastwayIdExportRule = 193888;
        public static long StartrackIdExportRule = 133638;
        public static long AustPostIdExportRule = 326088;
        public static long TollIdExportRule = 125638;
        public static long TollTasIdExportRule = 311663;
        public static long TollIpecIdExportRule = 300663;
        public static long MainfreightIdExportRule = 232413;

        public static string StoreLA01Url = "";
        public static int StoreLA01Port = 0;

        /// <summary>
        /// Computed on first use and cached for the process. It is true only when the package is
        /// installed or unknown and the known number setting equals RedDortaNixNumber. A setting
        /// that changes later is not seen.
        /// </summary>
        public static bool ShowREDTaxiTruckCreation
        {
            // The first read fixes the answer for the rest of the process; see the summary above
            // for the rule applied.
            get
            {
                if (!showREDTaxiTruckCreation.HasValue)
                {
                    // Setting false before the test means that if the settings lookup below
                    // throws, the field already has a value, so later reads return false instead
                    // of retrying.
                    showREDTaxiTruckCreation = false;
                    // An unknown install state (null) counts as installed here through ?? true,
                    // the same reading SystemIdUser and SystemIdClient use.
                    if ((IsCustomerInstalledPackage ?? true)
                        && SystemWideSettingsHelper.GetStringOrDefault(Enumerator.SystemWideSettingsNames.KnownDortaNixNumber, "")
                            == RedDortaNixNumber
                        )
                    {
                        showREDTaxiTruckCreation = true;
                    }
                }
                // Safe to read .Value because every path through the block above assigns the field
                // first.
                return showREDTaxiTruckCreation.Value;
            }
        }
        /// <summary>
        /// Null is the not-yet-computed sentinel; once set it never returns to null.
        /// </summary>
        private static bool? showREDTaxiTruckCreation = null;


        /// <summary>
        /// Computed once and cached; BaseFolderPath and BaseTEMPFolderPath use it to switch to the
        /// local development folder.
        /// </summary>
        public static bool IsDevelopmentMachine
        {
            get
            {
                if (!isDevelopmentMachine.HasValue)
                {
                    // Assigned false first so the cache is filled even when none of the names
                    // match.
                    isDevelopmentMachine = false;
                    // Matching is by substring on the lowercased machine name, so a machine named
                    // "DEVPC10" matches on "devpc1", and "build-devpc2" matches on "devpc2".
                    if (System.Environment.MachineName.ToLower().Contains("devpc1") || System.Environment.MachineName.ToLower().Contains("devpc2") || System.Environment.MachineName.ToLower().Contains("devpc3"))
                    {
                        isDevelopmentMachine = true;
                    }
                }
                return isDevelopmentMachine.Value;
            }
        }
        /// <summary>
        /// Null means not yet computed; after the first read it holds true or false for the process
        /// lifetime.
        /// </summary>
        private static bool? isDevelopmentMachine = null;

        // User app download.
        public static string CurrentVersion = "1.2.0129.1535";

        public static string SecurityImpersonateClass = "fa fa-lock securitySet";

        // device limits
        public static int MaxConsignmentsOnDevice = 300;
        /// <summary>
        /// Device limits are assignable ints; the high-level consignment limit starts above the
        /// plain consignment limit (500 against 300).
        /// </summary>
        public static int MaxHighLevelConsignmentOnDevice = 500;
        public static int MaxOrdersOnDevice = 300;

        /// <summary>
        /// Assignable flag, false until some caller sets it at runtime.
        /// </summary>
        public static bool IsDortaNixPrintServer = false;

        // Rules on download of terms
        public static DateTime TermsServiceChangeDate => new System.DateTime(2017, 2, 1);

        // common
        public static string GpsMapGreen = "#228B22";
        /// <summary>
        /// Colour strings in #RRGGBB hex form, ready to pass to map rendering as they are.
        /// </summary>
        public static string GpsMapRed = "#EF2917";
        #endregion



        ///////////////////////////////////////////////////
        /// SMS Api Constsants
        public static string SmsApiUrl1 = ConfigurationManager.AppSettings["SmsApiUrl1"] ?? "https://api.smsapi.com/sms.do";
        /// <summary>
        /// Only the first SMS URL is read from configuration; this second one is fixed.
        /// </summary>
        public static string SmsApiUrl2 = "https://api2.smsapi.com/sms.do";
        public static string SmsApiUsername = "";
        /// <summary>
        /// Plain and MD5 forms are stored as separate fields; neither is derived from the other
        /// here.
        /// </summary>
        public static string SmsPwd = "";
        public static string SmsPwdMd5 = "";

        public static string InvoiceCommentSmsEndsWith = "SMS Credit Purchase";



        #endregion


        #region Variables and Settings

        /// <summary>
        /// Tri-state cache: null means unknown or not yet read, true or false once a non-empty
        /// setting has been seen.
        /// </summary>
        private static bool? isCustomerInstalledPackage = null;
        /// <summary>
        /// Returns null while the setting is empty, and callers here read null as installed through
        /// ?? true.
        /// </summary>
        public static bool? IsCustomerInstalledPackage
        {
            get
            {
                if (isCustomerInstalledPackage == null)
                {
                    // The empty-string default lets the check below tell an unset value from a
                    // real one.
                    var s = SystemWideSettingsHelper.GetStringOrDefault(Enumerator.SystemWideSettingsNames.IsCustomerInstalledPackage, "");
                    // When the setting is empty nothing is cached, so every access repeats the
                    // settings lookup until a value appears.
                    if (s != string.Empty)
                    {
                        // The stored value is the result of comparing the setting with "yes"
                        // through IsEqual, so any other non-empty text caches false.
                        isCustomerInstalledPackage = s.IsEqual(true, "yes");
                    }
                }
                return isCustomerInstalledPackage;
            }
        }

        // TicketTypeAboveThisLine
        public static string TicketTypeAboveThisLine = "## Please type your reply above this line ##";

        /// <summary>
        /// Recomputed on every read under CommonApplicationData; Directory.CreateDirectory does
        /// nothing when the folder already exists, so repeated reads are harmless but each one
        /// touches the file system.
        /// </summary>
        public static string PrintServerStorageLocation
        {
            get
            {
                var d = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "DortaNixPrintServer");
                Directory.CreateDirectory(d);
                return d;
            }
        }

        /// <summary>
        /// Reading this also reads PrintServerStorageLocation, so the parent folder is created
        /// before the file path is returned.
        /// </summary>
        public static string PrintServerDatabaseLocation
        {
            get
            {
                return Path.Combine(PrintServerStorageLocation, "DortanixStorage.tdb");
            }
        }

        /// <summary>
        /// Fixed drive path, not taken from configuration; the folder is created on each read if
        /// absent.
        /// </summary>
        public static string IisMonitorStorageLocation
        {
            get
            {
                var d = "C:\\DortaNix\\IisMonitor";
                Directory.CreateDirectory(d);
                return d;
            }
        }

        public static string DortaNixApiSpecialKey = "YOUR_API_SPECIAL_KEY";
        public static string DortaNixWidgetSpecialKey = "YOUR_WIDGET_SPECIAL_KEY";
        // settings
        public static string DortaNixMobileUrl => "mobile.logistics.example";
        /// <summary>
        /// Expression-bodied, so unlike field initializers this reads AppSettings on every access
        /// and sees the current configuration value.
        /// </summary>
        public static string DortaNixApiUrl => ConfigurationManager.AppSettings["DortaNixApiUrl"] ?? "https://www.logistics.example";
        /// <summary>
        /// Expression-bodied but constant; AccountIntergration builds its callback URLs from this
        /// value.
        /// </summary>
        public static string DortaNixUrl => "https://portal.logistics.example";
        public static string DortaNixPublicUrl => "https://www.logistics.example";

        public static string MonitorAuthId = "YOUR_MONITOR_AUTH_ID";

        public static long SuburbEmptyId = 15818;

        /// <summary>
        /// Builds a new list on every read, so a caller may add or remove entries without affecting
        /// other callers. Values come from enum ToString, so renaming one of the six enum members
        /// changes the string compared elsewhere.
        /// </summary>
        public static List<string> SystemConsignmentStatus
        {
            get
            {
                return new List<string>
                {
                    Enumerator.ConsignmentStatus.PendingAssignedWait.ToString(),
                    Enumerator.ConsignmentStatus.PendingAssigned.ToString(),
                    Enumerator.ConsignmentStatus.PendingOnDelivery.ToString(),
                    Enumerator.ConsignmentStatus.PendingDeliveredSent.ToString(),
                    Enumerator.ConsignmentStatus.CancelledWithdrawn.ToString(),
                    Enumerator.ConsignmentStatus.InDepotSilient.ToString()
                };
            }
        }

        private static string machineKey = string.Empty;
        /// <summary>
        /// Cached when the read returns a real value. If "MachineKeyPri" is not configured
        /// AppSettings returns null, null does not equal string.Empty, so null is kept and the
        /// setting is not read again.
        /// </summary>
        public static string MachineKey
        {
            get
            {
                if (machineKey == string.Empty)
                {
                    machineKey = ConfigurationManager.AppSettings["MachineKeyPri"];
                }
                return machineKey;
            }
        }

        /// <summary>
        /// Shared lock objects; they only serialize code paths that lock on the same instance, and
        /// each of the three guards a separate region.
        /// </summary>
        public static object FileWriteLock = new object();
        public static object SuburbInsertLock = new object();

        public static object FileTempWriteLock = new object();


        // connection strings ..
        private static string connectionString = string.Empty;
        /// <summary>
        /// Cached once non-empty. When "DefaultConnection" is not configured the indexer returns
        /// null, reading .ConnectionString throws, the empty catch swallows it and the property
        /// returns string.Empty, retrying on the next read.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                if (connectionString == string.Empty)
                {
                    try
                    {
                        // Every other connection string below falls back, directly or through
                        // another property, to the value read here.
                        connectionString = ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString;                        
                    }
                    catch
                    {
                    }
                }
                return connectionString;
            }
        }

        private static string connectionString2 = string.Empty;
        /// <summary>
        /// Falls back to ConnectionString both when the entry is absent (the null indexer makes
        /// .ConnectionString throw into the catch) and when it is present but empty.
        /// </summary>
        public static string ConnectionString2
        {
            get
            {
                if (connectionString2 == string.Empty)
                {
                    try
                    {
                        connectionString2 = ConfigurationManager.ConnectionStrings["DefaultConnectionSql2"].ConnectionString;
                        if (connectionString2 == null || connectionString2 == string.Empty)
                        {
                            // The fallback value is cached, so after the first read this property
                            // keeps returning the primary string even if the second entry becomes
                            // available later.
                            connectionString2 = ConnectionString;
                        }
                    }
                    catch
                    {
                        connectionString2 = ConnectionString;
                    }
                }
                return connectionString2;
            }
        }

        /// <summary>
        /// Same pattern as ConnectionString2: its own entry first, ConnectionString when that is
        /// absent or empty.
        /// </summary>
        private static string connectionString3 = string.Empty;
        public static string ConnectionString3
        {
            get
            {
                if (connectionString3 == string.Empty)
                {
                    try
                    {
                        connectionString3 = ConfigurationManager.ConnectionStrings["DefaultConnectionSql3"].ConnectionString;
                        if (connectionString3 == null || connectionString3 == string.Empty)
                        {
                            connectionString3 = ConnectionString;
                        }
                    }
                    catch
                    {
                        connectionString3 = ConnectionString;
                    }
                }
                return connectionString3;
            }
        }

        private static string connectionStringSqlPre2018 = string.Empty;
        /// <summary>
        /// Checks the indexer for null before reading .ConnectionString, so an absent entry takes
        /// the fallback without going through the catch; the catch still covers other failures.
        /// </summary>
        public static string ConnectionStringSqlPre2018
        {
            get
            {
                if (connectionStringSqlPre2018 == string.Empty)
                {                   

                    try
                    {
                        // Example: with only "DefaultConnection" configured, this evaluates to
                        // ConnectionString and that value is cached here.
                        connectionStringSqlPre2018 = ConfigurationManager.ConnectionStrings["DefaultConnectionSqlPre2018"] == null ? ConnectionString : ConfigurationManager.ConnectionStrings["DefaultConnectionSqlPre2018"].ConnectionString;
                        if (connectionStringSqlPre2018 == null || connectionStringSqlPre2018 == string.Empty)
                        {
                            connectionStringSqlPre2018 = ConnectionString;
                        }
                    }
                    catch
                    {
                        connectionStringSqlPre2018 = ConnectionString;
                    }
                }
                return connectionStringSqlPre2018;
            }
        }

        private static string connectionStringSql2Pre2018 = string.Empty;
        /// <summary>
        /// Falls back to ConnectionString2, which itself may fall back to ConnectionString, so with
        /// only "DefaultConnection" configured all three return the same string.
        /// </summary>
        public static string ConnectionStringSql2Pre2018
        {
            get
            {
                if (connectionStringSql2Pre2018 == string.Empty)
                {
                    

                    try
                    {
                        connectionStringSql2Pre2018 = ConfigurationManager.ConnectionStrings["DefaultConnectionSql2Pre2018"] == null ? ConnectionString2 : ConfigurationManager.ConnectionStrings["DefaultConnectionSql2Pre2018"].ConnectionString;
                        if (connectionStringSql2Pre2018 == null || connectionStringSql2Pre2018 == string.Empty)
                        {
                            connectionStringSql2Pre2018 = ConnectionString2;
                        }
                    }
                    catch
                    {
                        connectionStringSql2Pre2018 = ConnectionString2;
                    }
                }
                return connectionStringSql2Pre2018;
            }
        }

        private static string databaseGroup2ConnectionSql1 = string.Empty;
        /// <summary>
        /// Group 2's first connection falls back to the primary ConnectionString, not to any group
        /// 2 value.
        /// </summary>
        public static string DatabaseGroup2ConnectionSql1
        {
            get
            {
                if (databaseGroup2ConnectionSql1 == string.Empty)
                {
                    try
                    {
                        databaseGroup2ConnectionSql1 = ConfigurationManager.ConnectionStrings["DatabaseGroup2ConnectionSql1"] == null ? ConnectionString : ConfigurationManager.ConnectionStrings["DatabaseGroup2ConnectionSql1"].ConnectionString;
                        if (databaseGroup2ConnectionSql1 == null || databaseGroup2ConnectionSql1 == string.Empty)
                        {
                            databaseGroup2ConnectionSql1 = ConnectionString;
                        }
                    }
                    catch
                    {
                        databaseGroup2ConnectionSql1 = ConnectionString;
                    }
                }
                return databaseGroup2ConnectionSql1;
            }
        }

        private static string databaseGroup2ConnectionSql2 = string.Empty;
        /// <summary>
        /// Falls back to DatabaseGroup2ConnectionSql1 rather than ConnectionString2, so the chain
        /// is this entry, then group 2's first entry, then ConnectionString.
        /// </summary>
        public static string DatabaseGroup2ConnectionSql2
        {
            get
            {
                if (databaseGroup2ConnectionSql2 == string.Empty)
                {
                    try
                    {
                        databaseGroup2ConnectionSql2 = ConfigurationManager.ConnectionStrings["DatabaseGroup2ConnectionSql2"] == null ? DatabaseGroup2ConnectionSql1 : ConfigurationManager.ConnectionStrings["DatabaseGroup2ConnectionSql2"].ConnectionString;
                        if (databaseGroup2ConnectionSql2 == null || databaseGroup2ConnectionSql2 == string.Empty)
                        {
                            databaseGroup2ConnectionSql2 = DatabaseGroup2ConnectionSql1;
                        }
                    }
                    catch
                    {
                        databaseGroup2ConnectionSql2 = DatabaseGroup2ConnectionSql1;
                    }
                }
                return databaseGroup2ConnectionSql2;
            }
        }

        private static string databaseGroup2ConnectionSqlPre2018 = string.Empty;
        /// <summary>
        /// Falls back to ConnectionString, not to DatabaseGroup2ConnectionSql1, so an unset group 2
        /// pre-2018 entry skips group 2's own primary string.
        /// </summary>
        public static string DatabaseGroup2ConnectionSqlPre2018
        {
            get
            {
                if (databaseGroup2ConnectionSqlPre2018 == string.Empty)
                {
                    try
                    {
                        databaseGroup2ConnectionSqlPre2018 = ConfigurationManager.ConnectionStrings["DatabaseGroup2ConnectionSqlPre2018"] == null ? ConnectionString : ConfigurationManager.ConnectionStrings["DatabaseGroup2ConnectionSqlPre2018"].ConnectionString;
                        if (databaseGroup2ConnectionSqlPre2018 == null || databaseGroup2ConnectionSqlPre2018 == string.Empty)
                        {
                            databaseGroup2ConnectionSqlPre2018 = ConnectionString;
                        }
                    }
                    catch
                    {
                        databaseGroup2ConnectionSqlPre2018 = ConnectionString;
                    }
                }
                return databaseGroup2ConnectionSqlPre2018;
            }
        }

        private static string databaseGroup2ConnectionSql2Pre2018 = string.Empty;
        /// <summary>
        /// Falls back to ConnectionString2, following the main group's second chain rather than
        /// group 2's.
        /// </summary>
        public static string DatabaseGroup2ConnectionSql2Pre2018
        {
            get
            {
                if (databaseGroup2ConnectionSql2Pre2018 == string.Empty)
                {
                    try
                    {
                        databaseGroup2ConnectionSql2Pre2018 = ConfigurationManager.ConnectionStrings["DatabaseGroup2ConnectionSql2Pre2018"] == null ? ConnectionString2 : ConfigurationManager.ConnectionStrings["DatabaseGroup2ConnectionSql2Pre2018"].ConnectionString;
                        if (databaseGroup2ConnectionSql2Pre2018 == null || databaseGroup2ConnectionSql2Pre2018 == string.Empty)
                        {
                            databaseGroup2ConnectionSql2Pre2018 = ConnectionString2;
                        }
                    }
                    catch
                    {
                        databaseGroup2ConnectionSql2Pre2018 = ConnectionString2;
                    }
                }
                return databaseGroup2ConnectionSql2Pre2018;
            }
        }

        private static string connectionStringCommon = string.Empty;
        /// <summary>
        /// Its own entry first, ConnectionString when absent or empty; the result is cached on
        /// first non-empty read.
        /// </summary>
        public static string ConnectionStringCommon
        {
            get
            {
                if (connectionStringCommon == string.Empty)
                {
                    try
                    {
                        connectionStringCommon = ConfigurationManager.ConnectionStrings["ConnectionStringCommon"] == null ? ConnectionString : ConfigurationManager.ConnectionStrings["ConnectionStringCommon"].ConnectionString;
                        if (connectionStringCommon == null || connectionStringCommon == string.Empty)
                        {
                            connectionStringCommon = ConnectionString;
                        }
                    }
                    catch
                    {
                        connectionStringCommon = ConnectionString;
                    }
                }
                return connectionStringCommon;
            }
        }



        public static string RouteXlUserPwd = "YOUR_ROUTEXL_USER_PASSWORD";

        public static string RouteXlUserPwd2 = "YOUR_ROUTEXL_USER_PASSWORD_2";

        public static string RouteXlUrl = "https://apiv3.routexl.com/";
        public static string RouteRaas = "https://routexl.raasenterprise.com:8090/route-planner-api/rest";


        public static string AzureConnectionString = "";


        public static string FtpIpAddress = "";
        public static string FtpMySqlRootUser = "";
        public static string FtpMySqlRootPwd = "";

        public static string FtpSshRootUser = "";
        public static string FtpSshRootPwd = "";

        public static string SFtpSshRootUser = "";
        public static string SFtpSshRootPwd = "";

        public static string FtpSshCerticateLocation = "";

        /// <summary>
        /// Built on every read from the three Ftp fields, so values assigned to those fields at
        /// runtime are used; user and password are placed inside single quotes.
        /// </summary>
        public static string FtpMySqlConnectionString
        {
            get
            {
                return string.Format("Network Address={0};Initial Catalog='vsftpd';Persist Security Info=no;User Name='{1}';Password='{2}'", FtpIpAddress, FtpMySqlRootUser, FtpMySqlRootPwd);
            }
        }

        /// <summary>
        /// Each settings class here is initialized on its own first use, so its AppSettings reads
        /// happen then, independently of Consts.
        /// </summary>
        public class SecurePaySettings
        {
            public static string MerchantID = "";
            public static string MechantPwd = "";

            /// <summary>
            /// The live and test URLs are read from separate keys; an unset key becomes an empty
            /// string.
            /// </summary>
            public static string MerchantUrl = ConfigurationManager.AppSettings["SecurePay_MerchantUrl"] ?? "";
            public static string MerchantTestUrl = ConfigurationManager.AppSettings["SecurePay_MerchantTestUrl"] ?? "";
        }
        public class NABSettings
        {
            public static string MerchantID = "";
            public static string MechantPwd = "";

            public static string MerchantUrl = ConfigurationManager.AppSettings["NAB_MerchantUrl"] ?? "";
            public static string MerchantTestUrl = ConfigurationManager.AppSettings["NAB_MerchantTestUrl"] ?? "";
        }

        /// <summary>
        /// Fixed values; nothing here is read from configuration.
        /// </summary>
        public class CyptoDortanixPaymentsSettings
        {
            public static string PayBearUrl = "https://api.paybear.io/v2/merchant/";
            public static string PayBearToken = "YOUR_PAYBEAR_TOKEN";
            public static string PayBearCallbackUrl = "https://portal.logistics.example/Portal/Shared/CryptoPaymentCallback";
        }


        public class WestpacSettings
        {
            public static string MerchantUrl = ConfigurationManager.AppSettings["Westpac_MerchantUrl"] ?? "";
            public static string MerchantTestUrl = ConfigurationManager.AppSettings["Westpac_MerchantTestUrl"] ?? "";
        }

        /// <summary>
        /// Fixed values; nothing here is read from configuration.
        /// </summary>
        public class ZohoSettings
        {
            public static string ZohoCrmUrl = "https://www.zohoapis.com.au/crm/v2.1";
            public static string ZohoCrmUser = "crm.user@logistics.example";
            public static string ZohoCrmPwd = "YOUR_ZOHO_CRM_PASSWORD";
        }
        public class GoogleApiSettings
        {
            public static string GoogleApiAuthUri = "https://accounts.google.com/o/oauth2/auth";
            public static string GoogleApiTokenUri = "https://oauth2.googleapis.com/token";
            public static string GoogleApauth_provider_x509_cert_url = "https://www.googleapis.com/oauth2/v1/certs";
            public static string GoogleApclient_x509_cert_url = "https://www.googleapis.com/robot/v1/metadata/x509/YOUR_SERVICE_ACCOUNT_EMAIL";
            public static string GoogleProjectId = "YOUR_PROJECT_ID";
            public static string GooglePrivateKeyId = "YOUR_PRIVATE_KEY_ID";
            /// <summary>
            /// Assembled by concatenation so the value can be split across lines; here both parts
            /// are joined into one string.
            /// </summary>
            public static string GooglePrivateKey = "" +
                "";
            public static string Googleclient_email = "YOUR_SERVICE_ACCOUNT_EMAIL";
            public static string Googleclient_id = "YOUR_CLIENT_ID";
            /// <summary>
            /// Read once when GoogleApiSettings is first used; an unset key gives string.Empty.
            /// </summary>
            public static string GoogleMessageSendUri = ConfigurationManager.AppSettings["GoogleMessageSendUri"] ?? string.Empty;
        }
        public class FtpServer
        {
            public static string FtpBaseServer = "ftp.logistics.example";
            public static string FtpSuperUser = "";
            public static string FtpSuperPwd = "";
            /// <summary>
            /// Port 21 is the standard FTP control port.
            /// </summary>
            public static int FtpPort = 21;
        }
        public class EmailSettings
        {
            public static string Pop3Server = "";
            public static string SmtpServer = ConfigurationManager.AppSettings["SmtpServer"] ?? "";

            public static string EmailUser = ConfigurationManager.AppSettings["EmailUser"] ?? "";
            public static string EmailPwd = "";

            /// <summary>
            /// AppSettings yields null for an unset key; the result passes through the ToInt
            /// extension with 0 as its fallback argument, so the port depends on how ToInt handles
            /// null or non-numeric text.
            /// </summary>
            public static int SmtpPort = ConfigurationManager.AppSettings["SmtpPort"].ToInt(0);
            public static int Pop3Port = 0;

            public static string EmailSupportUser = "support";
            public static string EmailSupportPwd = "";
            /// <summary>
            /// A single shared mutable list; an entry added by any caller is seen by every other
            /// caller in the process.
            /// </summary>
            public static List<string> EmailSupportAddressList = new List<string> { "support@logistics.example" };

            /// <summary>
            /// Read once at class initialization; an unset key gives an empty string.
            /// </summary>
            public static string SystemEmailDomain = ConfigurationManager.AppSettings["SystemEmailDomain"] ?? "";
            public static string EmailAddressForTicketAlerts = "support@logistics.example";

            public static string EmailInfoUser = "info";
			public static string EmailInfoPwd = "";

			public static string EmailAccountsUser = "accounts";
            public static string EmailAccountsPwd = "";

            public static string SmtpServerUserNameGlobal = "";
            public static string SmtpServerPasswordGlobal = "";
        }


        /// <summary>
        /// These are const strings, so their values are copied into each calling assembly at
        /// compile time; a changed pattern takes effect there only after those callers are rebuilt.
        /// </summary>
        public class RegularExpressions
        {
            /// <summary>
            /// May just be useful to define a set of strings that can return a number of different matches.
            /// This regular expression will tokenize strings by taking only the values between curly braces {}
            /// </summary>
            public const string TokenizeByIncBraces = @"(?<=\{)[^}]*(?=\})";

            /// <summary>
            /// May just be useful to define a set of strings that can return a number of different matches.
            /// This regular expression will tokenize strings by taking only the values between square braces []
            /// </summary>
            public const string TokenizeByIncSqrBrackets = @"(?<=\[)[^]]*(?=\])";

            /// <summary>
            /// Will search a string returning an array of only the Numeric values in the whole thing.
            /// Returns as {5859 3 10 10 1 1} as an array.
            /// </summary>
            public const string TokenizeNumbers = @"\d+";

            // Will take a string against the first "@" sign, allowing "_ - ." chars before, and return the match up to the domain name.
            public const string UserName = @"^[_a-zA-Z0-9-]+(\.[_a-zA-Z0-9-]+)*@[a-zA-Z0-9-]+";

            /// <summary>
            /// Accepts 6 to 20 characters from letters, digits, '.', '_' and '@'; it may not start
            /// or end with '.' or '_', nor hold two of them in a row. "abc_123" passes, "_abc123"
            /// fails at the start, "ab._cd" fails on the adjacent pair.
            /// </summary>
            public const string UserNamePublicCreated = @"^(?=.{6,20}$)(?![_.])(?!.*[_.]{2})[a-zA-Z0-9._@]+(?<![_.])$";

            // Will take a string and only return what is up to the first @ sign.
            public const string PreSectionEmailAddress = @"^[_a-zA-Z0-9-]+(\.[_a-zA-Z0-9-]+)*";

            // Will match a whole email address whose top domain is a 2 or 3 character extension, a numeric one or one of a few known longer ones.
            public const string EmailAddress = @"^[_a-zA-Z0-9-]+(\.[_a-zA-Z0-9-]+)*@[a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+)*\.(([0-9]{1,3})|([a-zA-Z]{2,3})|(aero|coop|info|museum|name))$";

            // Will return true on a string of at least 6 word chars (letters, numbers and '_').
            public const string PasswordStrength = @"^\w{6,}$";

            // Will pass a lower case domain name ending in a known top level domain.
            public const string DomainName = @"^([a-z0-9]([-a-z0-9]*[a-z0-9])?\.)+((a[cdefgilmnoqrstuwxz]|aero|arpa|asia)|(b[abdefghijmnorstvwyz]|biz)|(c[acdfghiklmnorsuvxyz]|cat|com|coop)|d[ejkmoz]|(e[ceghrstu]|edu)|f[ijkmor]|(g[abdefghilmnpqrstuwy]|gov)|h[kmnrtu]|(i[delmnoqrst]|info|int)|(j[emop]|jobs)|k[eghimnprwyz]|l[abcikrstuvy]|(m[acdghklmnopqrstuvwxyz]|mil|mobi|museum)|(n[acefgilopruz]|name|net)|(om|org)|(p[aefghklmnrstwy]|pro)|qa|r[eouw]|s[abcdeghijklmnortvyz]|(t[cdfghjklmnoprtvwz]|travel)|u[agkmsyz]|v[aceginu]|w[fs]|y[etu]|z[amw])$";

            /// <summary>
            /// The DomainName pattern with an extra alternative (^$), so an empty string also
            /// matches.
            /// </summary>
            public const string DomainNameOrEmpty = @"(^([a-z0-9]([-a-z0-9]*[a-z0-9])?\.)+((a[cdefgilmnoqrstuwxz]|aero|arpa|asia)|(b[abdefghijmnorstvwyz]|biz)|(c[acdfghiklmnorsuvxyz]|cat|com|coop)|d[ejkmoz]|(e[ceghrstu]|edu)|f[ijkmor]|(g[abdefghilmnpqrstuwy]|gov)|h[kmnrtu]|(i[delmnoqrst]|info|int)|(j[emop]|jobs)|k[eghimnprwyz]|l[abcikrstuvy]|(m[acdghklmnopqrstuvwxyz]|mil|mobi|museum)|(n[acefgilopruz]|name|net)|(om|org)|(p[aefghklmnrstwy]|pro)|qa|r[eouw]|s[abcdeghijklmnortvyz]|(t[cdfghjklmnoprtvwz]|travel)|u[agkmsyz]|v[aceginu]|w[fs]|y[etu]|z[amw])$)|(^$)";

            // Will return true on one or more lower case alpha numeric only chars.
            public const string AlphaNumOnly = @"^[a-z0-9]+$";

            // Will return true on one to 20+ numeric only chars.
            public const string NumOnly = @"^[0-9]+$";

            // Will take the first section of a string, up to the first '.' dot char.
            public const string Subdomain = @"^([a-z0-9]([-a-z0-9]*[a-z0-9])?)";

            // System.IP Regular Expression
            public const string Ipv4Address = @"\b(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\b";

            // Credit Card & Expiry Date Regular Expression
            public const string CreditCard = @"^(?:4[0-9]{12}(?:[0-9]{3})?|5[1-5][0-9]{14}|6(?:011|5[0-9][0-9])[0-9]{12}|3[47][0-9]{13}|3(?:0[0-5]|[68][0-9])[0-9]{11}|(?:2131|1800|35\d{3})\d{11})$";

            // Credit Card CVV Regular Expression
            // Some people have symbols inthe name, need to be able to save their accounts, so validate again at time of sending.
            public const string CreditCardCvv = @"^[0-9]{3,4}$";

            /// <summary>
            /// Needs at least one digit before any decimal point and at least one after it: "12.5"
            /// and "7" pass, ".5", "12." and "-1" fail.
            /// </summary>
            public const string PostiveDecimal = @"^[0-9]\d*(\.\d+)?$";

            public const string AnyDecimal = @"^-?[0-9]\d*(\.\d+)?$"; //'-' can be added a the begging to make it look for negative values

        }


        /// <summary>
        /// Each idClient overload resolves the client's country through ClientHelper and
        /// CountryHelper and then delegates to the matching dto overload, so the two forms give the
        /// same result for the same country settings.
        /// </summary>
        public class DortaNixCostCenterValues
        {
            public static string GetDomainNameWithHttp(long idClient)
            {
                return "https://" + GetDomainNameWithWWW(idClient);
            }

            public static string GetDomainNameWithHttp(CountryDefaultSettingDto dto)
            {
                return "https://" + GetDomainNameWithWWW(dto);
            }

            public static string GetDomainNameWithWWW(long idClient)
            {
                return "portal." + GetDomainNameWithOutHttpWWW(idClient);
            }

            public static string GetDomainNameWithWWW(CountryDefaultSettingDto dto)
            {
                return "portal." + GetDomainNameWithOutHttpWWW(dto);
            }

            /// <summary>
            /// Looks up the client's country defaults on every call; no result is cached here.
            /// </summary>
            public static string GetDomainNameWithOutHttpWWW(long idClient)
            {
                var countryDefaults = new ClientHelper().GetClientDefaultCountry(idClient);
                var countryDefault = CountryHelper.GetCountryDefaultSettings(countryDefaults);
                return GetDomainNameWithOutHttpWWW(countryDefault);
            }

            /// <summary>
            /// Precondition: dto and dto.CountryUrl must be non-null, since ToLower is called on
            /// the URL directly.
            /// </summary>
            public static string GetDomainNameWithOutHttpWWW(CountryDefaultSettingDto dto)
            {
                string str = dto.CountryUrl.ToLower().Trim();

                if (str.StartsWith("http://")) str = str.Substring(7);
                if (str.StartsWith("https://")) str = str.Substring(8);

                if (str.StartsWith("www.")) str = str.Substring(4);
                if (str.StartsWith("portal.")) str = str.Substring(7);

                return str;
            }


            /// <summary>
            /// Delegates to the dto overload after the same country lookup used for the domain
            /// name.
            /// </summary>
            public static string GetDortaNixCompanyPhone(long idClient)
            {
                var countryDefaults = new ClientHelper().GetClientDefaultCountry(idClient);
                var countryDefault = CountryHelper.GetCountryDefaultSettings(countryDefaults);
                return GetDortaNixCompanyPhone(countryDefault);
            }

            public static string GetDortaNixCompanyPhone(CountryDefaultSettingDto dto)
            {
                // Australia has its own number; Usa and any other cost centre share the same value
                // through the default branch.
                switch (dto.CompanyCostCenter)
                {
                    case Enumerator.CountryCostCenter.Australia:
                        return "(+61) 2-5550-0100";
                    case Enumerator.CountryCostCenter.Usa:
                        return "(+1) 555-010-0100";
                    default:
                        return "(+1) 555-010-0100";
                }
            }

            public static Enumerator.MerchantApi GetDortaNixMerchantApi(Enumerator.CountryCostCenter costCenter)
            {
                // Every branch returns MerchantApi.NAB, so the cost centre passed in does not
                // change the result.
                switch (costCenter)
                {
                    case Enumerator.CountryCostCenter.Australia:
                        return Enumerator.MerchantApi.NAB;
                    case Enumerator.CountryCostCenter.Usa:
                        return Enumerator.MerchantApi.NAB;
                    default:
                        return Enumerator.MerchantApi.NAB;
                }
            }

            /// <summary>
            /// Only Australia and Usa set a name and rate. Any other cost centre gets a
            /// DortaNixTaxRateDto with its default values. With the Australian rate of 0.1, a
            /// 100.00 amount carries 10.00 tax.
            /// </summary>
            public static DortaNixTaxRateDto GetGstRate(long idClient, DateTime date)
            {
                var ret = new DortaNixTaxRateDto();
                // Takes the cost centre from the static ClientHelper lookup rather than from a
                // CountryDefaultSettingDto as the other methods here do.
                switch (ClientHelper.GetClientCountryCostCenter(idClient))
                {
                    case Enumerator.CountryCostCenter.Australia:
                        ret.TaxName = "GST";
                        ret.Rate = 0.1M;
                        break;
                    case Enumerator.CountryCostCenter.Usa:
                        ret.TaxName = "Sales Tax";
                        // The Usa branch sets a name but a zero rate, so a 100.00 amount carries
                        // 0.00 tax.
                        ret.Rate = 0.0M;
                        break;
                }
                return ret;
            }

            public static string GetDortaNixCompanyName(long idClient)
            {
                var countryDefaults = new ClientHelper().GetClientDefaultCountry(idClient);
                var countryDefault = CountryHelper.GetCountryDefaultSettings(countryDefaults);
                return GetDortaNixCompanyName(countryDefault);
            }

            /// <summary>
            /// All three branches return the same name, so the cost centre does not change the
            /// result.
            /// </summary>
            public static string GetDortaNixCompanyName(CountryDefaultSettingDto dto)
            {
                switch (dto.CompanyCostCenter)
                {
                    case Enumerator.CountryCostCenter.Australia:
                        return "Sample Logistics Software Pty Ltd";
                    case Enumerator.CountryCostCenter.Usa:
                        return "Sample Logistics Software Pty Ltd";
                    default:
                        return "Sample Logistics Software Pty Ltd";
                }
            }
        }

        /// <summary>
        /// Known account ids compared against client and user ids elsewhere. BrateLix and MelneRen
        /// hold the same value, so a match on one is also a match on the other.
        /// </summary>
        public static long AllaRoIdClient = 335945L;
        public static long AllaRoEgoSmtpIdClientEmailSmtpMap = 0;
        public static long EvdaZo = 455712L;
        public static long NorraVik = 35194L;
        public static long BrateLix = 461675L;
        public static long NorviVia = 458914L;
        public static long CyvadorIdClient = 36139L;
        public static long FennoRiaIdClient = 36196L;
        public static long BravaRiaIdClient = 456660;
        public static long TelbeNia = 464412L;
        public static long TelbeNiaNZ = 470417L;
        public static long ZalnozaIdClient = 35114L;
        public static long GarroViaIdClient = 50720L;
        public static long TonyDalvatia = 130320L;
        public static long Ames = 459187L;
        public static long MelneRen = 461675L;
        public static long SyveViaExpress = 476420L;
        public static long BriteriaFreightLogistics = 461719L;

        public static long AllaRoTalvazoAgentIdClient = 476473L;
        public static long AllaRoCapitalAgentIdClient = 476472L;
        public static long AllaRoCapitalNswIdUser = 354412L;
        public static long AllaRoCapitalWaIdUser = 354362L;
        public static long AllaRoCapitalVicIdUser = 354312L;
        public static long AllaRoCapitalQldIdUser = 354387L;
        public static long AllaRoCapitalSaIdUser = 354337L;
        public static long MideRioIdClient = 56820L;
        /// <summary>
        /// Account ids of further named customers; their ids are not known here, so -1 (no
        /// account) keeps their special handling off until set.
        /// </summary>
        public static long CreamyIdClient = -1L;
        public static long BraretiaIdClient = -1L;
        public static long FdiIdClient = -1L;
        public static long HunterExpressIdClient = -1L;
        public static long BelbeVelFreightIdClient = -1L;
        public static long ZalviniaIdClient = -1L;
        public static long DxtIdClient = -1L;
        public static long VicTasFreightIdClient = -1L;

        /// <summary>
        /// Default billing values are in DortanixRateCurrency. For scale, 1,000 consignments at the
        /// per-consignment rate come to 149.00 for the week, which lies between the weekly minimum
        /// of 49.95 and the maximum of 5000.
        /// </summary>
        public class DortaNixDefaultRates
        {
            // MIN $$ PER WEEK
            public static decimal DortanixWeeklyMin = 49.95M;

            // MAX $$ PER WEEK
            public static decimal DortanixWeeklyMax = 5000;

            // $$ RATE PER CONSIGNMENT 
            public static decimal DortanixPerRate = 0.149M;

            // $$ RATE PER Asset
            public static decimal DortanixEquipmentModuleRate = 3.97M;

            // $$ RATE PER Vehicle
            public static decimal DortanixVehicleFatigueModuleRate = 2.95M;

            // $$ RATE Pricing Per UNIT
            public static decimal DortanixPricingPerUnitRate = 0.079M;

            // $$ RATE Optimal Route Per UNIT
            public static decimal DortanixOptimalRoutePerUnitRate = 1.86M;

            // $$ RATE PER HOUR
            public static decimal DortanixHourRate = 120M;

            // $$ RATE PER HOUR - Developers
            public static decimal DortanixDevelopmentHourlyRate = 160M;

            /// <summary>
            /// Rates above are interpreted in this currency; changing it relabels every amount
            /// without converting it.
            /// </summary>
            public static CurrencyType DortanixRateCurrency = CurrencyType.AUD;
            /// <summary>
            /// With 14 due days, an invoice dated on the 1st falls due on the 15th.
            /// </summary>
            public static int DortanixDueDays = 14;
            public static DortanixInvoicePeriod DortanixInvoicePeriod = DortanixInvoicePeriod.Weekly;

            /// SMS Api Rates
            public static decimal DortanixSmsRate = 0.129M;
        }

        #endregion

        #region Calculated Variables
        /// <summary>
        /// Both database lookups below match on this name, so changing it changes which user row is
        /// found.
        /// </summary>
        public static string SystemUserName => "System";

        /// <summary>
        /// Fallback ids used when the install is known not to be a customer package, or when the
        /// database lookup fails or finds nothing.
        /// </summary>
        private static long systemIdUser = 1;
        private static long systemIdUser_CustomerInstall = 0;
        /// <summary>
        /// Zero is the not-yet-found sentinel, so a lookup that returns 0 is repeated on the next
        /// read; once a non-zero id is found it is cached for the process.
        /// </summary>
        public static long SystemIdUser
        {
            get
            {
                // A null install state counts as installed here, matching
                // ShowREDTaxiTruckCreation.
                if (IsCustomerInstalledPackage ?? true)
                {
                    try
                    {
                        if (systemIdUser_CustomerInstall == 0)
                        {
                            systemIdUser_CustomerInstall = GetSystemIdUserFromDB();
                        }
                        if (systemIdUser_CustomerInstall != 0)
                        {
                            return systemIdUser_CustomerInstall;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed query is logged and the fixed fallback id 1 is returned; the
                        // cache stays at 0, so the next read queries again.
                        ex.Log();
                    }
                }
                return systemIdUser;
            }
        }

        /// <summary>
        /// Picks the user with the lowest IdUser whose first name is SystemUserName or "Computer";
        /// the ascending order makes the choice repeatable when several rows match. Returns 0 when
        /// none match.
        /// </summary>
        private static long GetSystemIdUserFromDB()
        {
            var user = new UserQuery();
            user.Where(user.UserFirstName.Equal(Consts.SystemUserName) ||
                            user.UserFirstName.Equal("Computer"));
            user.OrderBy(user.IdUser.Ascending);
            var users = new UserCollection();
            users.Load(user);
            if (users.Count > 0)
            {
                return users[0].IdUser;
            }
            return 0;
        }

        /// <summary>
        /// Uses -1 as its not-yet-queried sentinel, unlike SystemIdUser which uses 0.
        /// </summary>
        private static long systemIdClient = 2;
        private static long systemIdClient_CustomerInstall = -1;
        /// <summary>
        /// Because the sentinel is -1, a lookup that returns 0 is cached as 0: later reads skip the
        /// query and return the fallback 2. Only an exception leaves -1 in place, so the query
        /// repeats after a failure.
        /// </summary>
        public static long SystemIdClient
        {
            get
            {
                if (IsCustomerInstalledPackage ?? true)
                {
                    try
                    {
                        if (systemIdClient_CustomerInstall == -1)
                        {
                            // Example: if the query finds no matching user it returns 0, the cache
                            // becomes 0, and this read and all later ones return 2.
                            systemIdClient_CustomerInstall = GetSystemIdClientFromDB();
                        }
                        if (systemIdClient_CustomerInstall != 0)
                        {
                            return systemIdClient_CustomerInstall;
                        }
                    }
                    catch (Exception ex)
                    {
                        ex.Log();
                    }
                }
                return systemIdClient;
            }
        }

        /// <summary>
        /// Same user query as GetSystemIdUserFromDB, but returns that user's UserLastIdClient; a
        /// null value or no match gives 0.
        /// </summary>
        private static long GetSystemIdClientFromDB()
        {
            var user = new UserQuery();
            user.Where(user.UserFirstName.Equal(Consts.SystemUserName) ||
                            user.UserFirstName.Equal("Computer"));
            user.OrderBy(user.IdUser.Ascending);
            var users = new UserCollection();
            users.Load(user);
            if (users.Count > 0)
            {
                return users[0].UserLastIdClient ?? 0;
            }
            return 0;
        }

        /// <summary>
        /// 102,400 is 100 × 1,024.
        /// </summary>
        public static long MobilePacketUpdateLength = 102400L;

        #endregion

        #region IP Addresses


        #region SystemIpAddress


        /// <summary>
        /// Each method here returns String.Empty whatever argument is passed, so paths built from
        /// ServerIPAddress contain no host name.
        /// </summary>
        public class ServerNames
        {
            // PublicServerIdentifier is used for matching down to the public server that the node is assigned to.
            public static string PublicServerIdentifier => "UN";

            public static string PublicServerIdentifiers(string n)
            {
                return String.Empty;
            }

            public static string ServerDatabaseGroups(string n)
            {
                return String.Empty;
            }

            public static string ServerIPAddress(Enumerator.ServerName n)
            {

                return "";
            }
        }

        #endregion

        #endregion


        #region FTP Address

        /// <summary>
        /// Cached after the first read: config value if set, otherwise the fixed default on the C:
        /// drive. Since the default is non-empty, the cache check at the top succeeds on every
        /// later read.
        /// </summary>
        public static string BaseFolderPathSourceSqlBackup
        {
            get
            {
                if (baseFolderPathSourceSqlBackup != string.Empty)
                {
                    return baseFolderPathSourceSqlBackup;
                }

                try
                {
                    // AppSettings gives null for an unset key; converting it to string.Empty lets
                    // the default below apply.
                    baseFolderPathSourceSqlBackup = ConfigurationManager.AppSettings["BaseFolderPathSourceSqlBackup"];
                    if (baseFolderPathSourceSqlBackup == null)
                    {
                        baseFolderPathSourceSqlBackup = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    // A configuration failure is logged and the fixed default is still used, so
                    // the property returns a path rather than throwing.
                    ex.Log();
                }

                if (baseFolderPathSourceSqlBackup == string.Empty)
                {
                    // live
                    baseFolderPathSourceSqlBackup = "c:\\Filesystem";
                }

                return baseFolderPathSourceSqlBackup;
            }
        }

        private static string baseFolderPathSourceSqlBackup = string.Empty;

        /// <summary>
        /// The root for most folders below. A development machine gets the local development path,
        /// returned without being stored in the cache field; otherwise the config value or the D:
        /// drive default is cached.
        /// </summary>
        private static string BaseFolderPath
        {
            get
            {
                if (baseFolderPath != string.Empty)
                {
                    return baseFolderPath;
                }

                // IsDevelopmentMachine is checked after the cache, but on a development machine
                // the cache is never filled, so this branch is taken on each read.
                if (IsDevelopmentMachine)
                {
                    return baseFolderPathDev;
                }

                try
                {
                    baseFolderPath = ConfigurationManager.AppSettings["BaseFolderPath"];
                    if (baseFolderPath == null)
                    {
                        baseFolderPath = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    ex.Log();
                }

                if (baseFolderPath == string.Empty)
                {
                    // live
                    baseFolderPath = "d:\\Filesystem";
                }

                return baseFolderPath;
            }
        }

        private static string baseFolderPath = string.Empty;

        #region NCACHE

        /// <summary>
        /// Cached once a value is set; an unset or empty key takes a fixed default address, which
        /// is then cached as well.
        /// </summary>
        public static string NcacheServer
        {
            get
            {
                if (ncacheServer == string.Empty)
                {
                    ncacheServer = ConfigurationManager.AppSettings["Ncache_Server"];
                    if (ncacheServer == null || ncacheServer == string.Empty)
                    {
                        // default
                        ncacheServer = "10.99.0.17";
                    }
                }

                return ncacheServer;
            }
        }

        private static string ncacheServer = string.Empty;

        /// <summary>
        /// Zero is the sentinel. The setting, or "9800" when unset, passes through ToInt with 9800
        /// as fallback argument; if the converted value is 0, the next read repeats the lookup.
        /// </summary>
        public static int NcachePort
        {
            get
            {
                if (ncachePort == 0)
                {
                    var portString = ConfigurationManager.AppSettings["Ncache_Port"];
                    if (portString == null || portString == string.Empty)
                    {
                        // default
                        portString = "9800";
                    }

                    ncachePort = portString.ToInt(9800);
                }

                return ncachePort;
            }
        }

        private static int ncachePort = 0;

        #endregion NCACHE

        /// <summary>
        /// Local root used by BaseFolderPath and BaseTEMPFolderPath on a development machine.
        /// </summary>
        private static string baseFolderPathDev = @"c:\Dortanix\Filesystem";

        /// <summary>
        /// Cache of per-subfolder roots keyed by the name exactly as passed, so "Reports" and
        /// "reports" are stored separately even though both read the setting
        /// "BaseFolderPath_reports".
        /// </summary>
        private static Dictionary<string, string> GetBaseFolderLookup = new Dictionary<string, string>();

        /// <summary>
        /// Resolves a named root from the setting "BaseFolderPath_" plus the lowercased name,
        /// falling back to BaseFolderPath; the result is cached per name.
        /// </summary>
        private static string GetBaseFolderPath(string rootSubFolderName)
        {
            // Null or empty names go straight to BaseFolderPath and are not added to the lookup.
            if (rootSubFolderName == null || rootSubFolderName == string.Empty)
            {
                return BaseFolderPath;
            }

            // This lock covers only the lookup test and read; the configuration read below runs
            // outside it.
            lock (GetBaseFolderLookup)
            if (GetBaseFolderLookup.ContainsKey(rootSubFolderName))
            {
                return GetBaseFolderLookup[rootSubFolderName];
            }

            // Example: "Reports" reads the setting "BaseFolderPath_reports"; when that is unset,
            // BaseFolderPath is used and cached under "Reports".
            var baseFolderPath = ConfigurationManager.AppSettings["BaseFolderPath_" + rootSubFolderName.ToLower()];
            if (baseFolderPath == null || baseFolderPath == string.Empty)
            {
                baseFolderPath = BaseFolderPath;
            }

            // This lock covers only the Add. If another thread added the same name between the two
            // locks, Add throws, the empty catch drops it, and the path computed here is still
            // returned.
            lock (GetBaseFolderLookup)
            try
            {
                GetBaseFolderLookup.Add(rootSubFolderName, baseFolderPath);
            }
            catch
            {
            }

            return baseFolderPath;
        }


        /// <summary>
        /// Cached once resolved outside a development machine. A development machine gets a TEMP
        /// folder under the local root, returned without caching and without creating it.
        /// </summary>
        public static string BaseTEMPFolderPath
        {
            get
            {
                if (baseTempFolderPath != string.Empty)
                {
                    return baseTempFolderPath;
                }

                if (IsDevelopmentMachine)
                {
                    return Path.Combine(baseFolderPathDev, "TEMP");
                }

                try
                {
                    baseTempFolderPath = ConfigurationManager.AppSettings["BaseTEMPFolderPath"];
                    if (baseTempFolderPath == null)
                    {
                        baseTempFolderPath = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    ex.Log();
                }

                if (baseTempFolderPath == string.Empty)
                {
                    // live
                    baseTempFolderPath = Path.Combine(@"\\fileserver.example\DortaNix\FileDatabase", "TEMP");
                }

                // Creation happens only on the read that fills the cache; later reads return
                // early, so a folder removed afterwards is not recreated here.
                if (!Directory.Exists(baseTempFolderPath))
                {
                    Directory.CreateDirectory(baseTempFolderPath);
                }

                return baseTempFolderPath;
            }
        }

        private static string baseTempFolderPath = string.Empty;

        /// <summary>
        /// Splits the compiled report folder by process name, so separate processes on one host
        /// each write to their own subfolder. For example, a process named "w3wp" uses
        /// C:\DortaNix\Temp\StimulsoftCompiledReports\w3wp.
        /// </summary>
        public static string BaseTEMPStimulsoft
        {
            get
            {
                if (baseTEMPStimulsoft == string.Empty)
                {
                    var dir = @"C:\DortaNix\Temp\StimulsoftCompiledReports";
                    // Two processes with the same process name share one folder, since only the
                    // name, not the process id, goes into the path.
                    var processName = Process.GetCurrentProcess().ProcessName;
                    dir = Path.Combine(dir, processName);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    baseTEMPStimulsoft = dir;
                }

                return baseTEMPStimulsoft;
            }
        }

        private static string baseTEMPStimulsoft = string.Empty;

        /// <summary>
        /// Built from BaseFolderPath directly, not from GetBaseFolderPath, and recomputed on each
        /// read; the Email folder is created if absent.
        /// </summary>
        public static string BaseEmailFolderPath
        {
            get
            {
                var emailFolder = Path.Combine(BaseFolderPath, "Email");

                // create if not already existing
                if (!Directory.Exists(emailFolder)) Directory.CreateDirectory(emailFolder);

                return emailFolder;
            }
        }

        /// <summary>
        /// Example: on a live host with neither "BaseFolderPath_reports" nor "BaseFolderPath" set,
        /// "reports" resolves to d:\Filesystem\FileDatabase, created if absent.
        /// </summary>
        public static string GetBaseFileDatabaseFolderPath(string rootSubFolderName)
        {
            var path = GetBaseFolderPath(rootSubFolderName);

            // for easy facny tree - within 'Filesystem' base folder
            var newLocation = Path.Combine(path, "FileDatabase");

            // create if not already existing
            if (!Directory.Exists(newLocation)) Directory.CreateDirectory(newLocation);

            return newLocation;
        }

        /// <summary>
        /// GetBaseFolderPath with an empty name returns BaseFolderPath, so this is the Certificates
        /// folder directly under the main root.
        /// </summary>
        public static string BaseCertificatesFolderPath
        {
            get
            {
                var path = GetBaseFolderPath(string.Empty);

                // for easy facny tree - within 'Filesystem' base folder
                var newLocation = Path.Combine(path, "Certificates");

                // create if not already existing
                if (!Directory.Exists(newLocation)) Directory.CreateDirectory(newLocation);

                return newLocation;
            }
        }

        public static string BaseSharedFolderPath
        {
            get
            {
                var path = GetBaseFolderPath(string.Empty);

                // for easy facny tree - within 'Filesystem' base folder
                var newLocation = Path.Combine(path, "Shared");

                // create if not already existing
                if (!Directory.Exists(newLocation)) Directory.CreateDirectory(newLocation);

                return newLocation;
            }
        }

        /// <summary>
        /// Nests two levels below the root, for example d:\Filesystem\FileDatabase\ReportTemplate
        /// on a live host; each read creates any missing level.
        /// </summary>
        public static string BaseReportTemplateFolderPath
        {
            get
            {
                var path = GetBaseFileDatabaseFolderPath(string.Empty);

                // for easy view - within 'FileDataBase'
                var newLocation = Path.Combine(path, "ReportTemplate");

                // create if not already existing
                if (!Directory.Exists(newLocation)) Directory.CreateDirectory(newLocation);

                return newLocation;
            }
        }

        public static string BaseStaticMapFolderPath
        {
            get
            {
                var path = GetBaseFileDatabaseFolderPath(string.Empty);

                // for easy view - within 'FileDataBase'
                var newLocation = Path.Combine(path, "StaticMaps");

                // create if not already existing
                if (!Directory.Exists(newLocation)) Directory.CreateDirectory(newLocation);

                return newLocation;
            }
        }

        /// <summary>
        /// Lies under the main FileDatabase folder, separate from BaseFolderPathSourceSqlBackup,
        /// which has its own setting and C: drive default.
        /// </summary>
        public static string BaseSqlBackupFolderPath
        {
            get
            {
                var path = GetBaseFileDatabaseFolderPath(string.Empty);

                // for easy fancy tree - within 'FileDataBase'
                var newLocation = Path.Combine(path, "SQLBACKUP");

                // create if not already existing
                if (!Directory.Exists(newLocation)) Directory.CreateDirectory(newLocation);

                return newLocation;
            }
        }

        /// <summary>
        /// Private parent for the app folders below; each public getter reads it, so the Apps
        /// folder is created before its own subfolder.
        /// </summary>
        private static string BaseAPPFolderPath
        {
            get
            {
                var path = BaseFolderPath;

                // for easy fancy tree - within 'Filesystem'
                var newLocation = Path.Combine(path, "Apps");

                // create if not already existing
                if (!Directory.Exists(newLocation)) Directory.CreateDirectory(newLocation);

                return newLocation;
            }
        }

        /// <summary>
        /// Example: on a live host with the default root this gives
        /// d:\Filesystem\Apps\ThirdPartyApk.
        /// </summary>
        public static string BaseAppThirdPartyAndroidFolderPath
        {
            get
            {
                var path = BaseAPPFolderPath;

                // for easy view - within 'Apps'
                var newLocation = Path.Combine(path, "ThirdPartyApk");

                // create if not already existing
                if (!Directory.Exists(newLocation)) Directory.CreateDirectory(newLocation);

                return newLocation;
            }
        }

        public static string BaseAppThirdPartyAppFolderPath
        {
            get
            {
                var path = BaseAPPFolderPath;

                // for easy view - within 'Apps'
                var newLocation = Path.Combine(path, "ThirdPartyApps");

                // create if not already existing
                if (!Directory.Exists(newLocation)) Directory.CreateDirectory(newLocation);

                return newLocation;
            }
        }

        public static string BaseAppInstallerPath
        {
            get
            {
                var path = BaseAPPFolderPath;

                // for easy view - within 'Apps'
                var newLocation = Path.Combine(path, "InstallersLive");

                // create if not already existing
                if (!Directory.Exists(newLocation)) Directory.CreateDirectory(newLocation);

                return newLocation;
            }
        }

        public static string BaseSlideShowPath
        {
            get
            {
                var path = BaseAPPFolderPath;

                // for easy view - within 'Apps'
                var newLocation = Path.Combine(path, "Slideshows");

                // create if not already existing
                if (!Directory.Exists(newLocation)) Directory.CreateDirectory(newLocation);

                return newLocation;
            }
        }

        public static string BaseAppAndroidFolderPath
        {
            get
            {
                var path = BaseAPPFolderPath;

                // for easy view - within 'Apps'
                var newLocation = Path.Combine(path, "Android");

                // create if not already existing
                if (!Directory.Exists(newLocation)) Directory.CreateDirectory(newLocation);

                return newLocation;
            }
        }

        /// <summary>
        /// Rebuilt from FtpIpAddress on every read as a UNC share path; nothing is created or
        /// checked here.
        /// </summary>
        public static string BaseFtpServerFolderPath
        {
            get
            {
                return string.Format(@"\\{0}\FtpRoot", FtpIpAddress);
            }
        }

        /// <summary>
        /// Host part comes from ServerNames.ServerIPAddress for the AUSTAS2 entry; no folder is
        /// created.
        /// </summary>
        public static string BaseAs2ServerFolderPath
        {
            get
            {
                return string.Format(@"\\{0}\As2Root", ServerNames.ServerIPAddress(Enumerator.ServerName.AUSTAS2));
            }
        }

        public static string BaseSFtpServerFolderPath
        {
            get
            {
                return string.Format(@"\\{0}\SftpRoot", ServerNames.ServerIPAddress(Enumerator.ServerName.AUSTSFTP01));
            }
        }
#endregion


        #region GoogleServiceAccount variables

        public class GoogleServiceAccount
        {
            public static string ReCaptchaUrl = "";
            public static string ReCaptchaSecrete = "";
            public static string ReCaptchaSiteKey = "";


            /// <summary>
            /// Each read goes through BaseCertificatesFolderPath, so the Certificates folder is
            /// created if absent.
            /// </summary>
            public static string GoogleServiceAccountCertificate
            {
                get
                {
                    return Path.Combine(BaseCertificatesFolderPath, "");
                }
            }
            public static string ClientIdentifier = "";
            public static string Emailaddress = "";
            public static string GoogleMapApiKey
            {
                get
                {
                    return "";
                }
            }
            /// <summary>
            /// Fixed service URLs; unlike the other Google settings class, nothing here is read
            /// from configuration.
            /// </summary>
            public static string GoogleCloudPrintUrl = "https://www.google.com/cloudprint/";
            public static string GoogleStaticMapUrl = "https://maps.googleapis.com/maps/api/staticmap";
            public static int LengthOfGoogleCloudPrinterMapAuthToken = 8;
            public static int AttemptCountToRequestMapping = 3;
        }
        #endregion

        #region AccountPackageFunctionality
        /// <summary>
        /// Static initializers run in textual order, so MyobUserRequestAccessCode must stay below
        /// MyobDevKey and MyobDevRedirectUrl; placed above them it would see both as null.
        /// </summary>
        public class AccountIntergration
        {
            // Myob
            public static string MyobDevKey = "";
            public static string MyobDevSecret = "";
            /// <summary>
            /// Built from DortaNixUrl when the class is first used. It is not recomputed
            /// afterwards.
            /// </summary>
            public static string MyobDevRedirectUrl = Consts.DortaNixUrl + "/Portal/Finance/AccountPackageListMyobLanding";

            public static string MyobTokenUrl = "https://secure.myob.com/oauth2/v1";
            public static string MyobUrl = "https://api.myob.com";
            /// <summary>
            /// Built once at class initialization with both values query-string encoded; assigning
            /// MyobDevKey later does not update this URL.
            /// </summary>
            public static string MyobUserRequestAccessCode = string.Format("https://secure.myob.com/oauth2/account/authorize?client_id={0}&redirect_uri={1}&response_type=code&scope=CompanyFile",
                       MyobDevKey.EncodeQueryStringPlain(), MyobDevRedirectUrl.EncodeQueryStringPlain());

            // Xero
            public static string XeroConsumerKeyTest = "";
            public static string XeroConsumerSecretTest = "";
            public static string XeroConsumerKey = "";
            public static string XeroConsumerSecret = "";
            public static string XeroUrl = "https://api.xero.com";
            /// <summary>
            /// Fixed at class initialization, like MyobDevRedirectUrl.
            /// </summary>
            public static string XeroCallbackUrl = Consts.DortaNixUrl + "/Portal/Finance/AccountPackageListXeroCallback";
            /// <summary>
            /// Computed when the class is first used, which reads BaseCertificatesFolderPath and
            /// creates that folder; an exception there surfaces as a TypeInitializationException
            /// for this class.
            /// </summary>
            public static string XeroSigningCertificatePath = Path.Combine(BaseCertificatesFolderPath, "public_privatekey.pfx");
            public static string XeroSigningCertificatePassword = "";
        }

        #endregion

        #region Templates

        public class Templates
        {
            /// <summary>
            /// Comma-separated header rows naming the fields each export writes, in column order.
            /// </summary>
            public class ExportCsv
            {
                public static string Pod = "ConsignmentNumber,ReceivedTime,ReceivedBy";
                /// <summary>
                /// Same four fields, in the same order, as the Images XML template below.
                /// </summary>
                public static string Images = "ImageAddedVia,ImageType,ImageTime,ConsignmentNumber";
                public static string ExtraCharges = "ConsignmentNumber,ExtraChargeName,ExtraChargeValue,ExtraChargeDriverNotes,ExtraCreatedBy,ExtraChargeTime";
                public static string ScanData = "ConsignmentNumber,ScanTime,BarcodeValue,ScanType";
                public static string Runsheet = "RunsheetNumber,RunsheetDate,RunsheetDriverFirstName,RunsheetDriverLastName,ConsignmentNumber,ConsignmentDate,ReceiverName,ReceiverAddress,ReceiverSuburb,ReceiverSuburbPostcode,ConsignmentTotalQty,ConsignmentTotalWeight";
                public static string Consignments = "ConsignmentNumber,ConsignmentDate,SenderName,SenderSuburb,ReceiverName,ReceiverAddress,ReceiverAddress2,ReceiverSuburb,ReceiverSuburbState,ReceiverSuburbPostcode,SpecialInstructions,SenderReference,ReceiverReference,ConsignmentTotalQty,ConsignmentTotalWeight,ConsignmentRow1Qty,ConsignmentRow1Description,ConsignmentRow1Weight,ConsignmentRow2Qty,ConsignmentRow2Description,ConsignmentRow2Weight,ConsignmentRow3Qty,ConsignmentRow3Description,ConsignmentRow3Weight,ConsignmentRow4Qty,ConsignmentRow4Description,ConsignmentRow4Weight,ConsignmentRow5Qty,ConsignmentRow5Description,ConsignmentRow5Weight";
                public static string ConsignmentStatusUpdates = "ConsignmentNumber,ConsignmentCurrentStatusDate,ConsignmentCurrentStatus,";
                public static string UnknownScans = "ScanTime,BarcodeValue,ScanType";
                public static string Manifest = "ManifestDate,ManifestNumber,ManifestType,ManifestScanType,ManifestTitle,ConsignmentNumber,ConsignmentDate,ReceiverName,ReceiverAddress,ReceiverSuburb,ReceiverSuburbPostcode,ConsignmentTotalQty,ConsignmentTotalWeight";
                public static string EquipmentTransaction = "TransactionDate,EquipmentName,TransactionCount,LocationName,LocationNumber,LocationAddress1,LocationSuburb,TransactionType,AssignmentType,ExchangeDocketNumber,TransactionReferences,TransactionNumber,TransactionReceiverName";
                public static string Invoice = "InvoiceNumber, InvoiceDate";
            }

            public class ExportXml
            {
                /// <summary>
                /// The loop variable is "pod", and the body reads each field from it.
                /// </summary>
                public static string Pod = "<root>" + Environment.NewLine
                    + "<DeliveryList>" + Environment.NewLine
                    + "@foreach(var pod in Model.PodData){" + Environment.NewLine
                    + "<Delivery>" + Environment.NewLine
                    + "<DeliveryTime>@pod.ReceivedTime</DeliveryTime>" + Environment.NewLine
                    + "<ReceivedBy>@pod.ReceivedBy</ReceivedBy>" + Environment.NewLine
                    + "<ConsignmentNumber>@pod.ConsignmentNumber</ConsignmentNumber>" + Environment.NewLine
                    + "</Delivery>" + Environment.NewLine
                    + "}" + Environment.NewLine
                    + "</DeliveryList>" + Environment.NewLine
                    + "</root>";

                /// <summary>
                /// The loop variable is "image" and the body writes four fields per entry inside an
                /// &lt;image&gt; element.
                /// </summary>
                public static string Images = "<root>" + Environment.NewLine
                    + "<imageList>" + Environment.NewLine
                    + "@foreach(var image in Model.Image){" + Environment.NewLine
                    + "<image>" + Environment.NewLine
                    + "<media>@image.ImageAddedVia</media>" + Environment.NewLine
                    + "<type>@image.ImageType</type>" + Environment.NewLine
                    + "<createdTime>@image.ImageTime</createdTime>" + Environment.NewLine
                    + "<consignmentNumber>@image.ConsignmentNumber</consignmentNumber>" + Environment.NewLine
                    + "</image>" + Environment.NewLine
                    + "}" + Environment.NewLine
                    + "</imageList>" + Environment.NewLine
                    + "</root>";

                public static string ExtraCharges = "<root>" + Environment.NewLine
                    + "<extraChargeList>" + Environment.NewLine
                    + "@foreach(var extracharge in Model.ExtraCharge){" + Environment.NewLine
                    + "<extraCharge>" + Environment.NewLine
                    + "<consignmentNumber>@extracharge.ConsignmentNumber</consignmentNumber>" + Environment.NewLine
                    + "<extraChargeName>@extracharge.ExtraChargeName</extraChargeName>" + Environment.NewLine
                    + "<extraChargeValue>@extracharge.ExtraChargeValue</extraChargeValue>" + Environment.NewLine
                    + "<extraChargeNotes>@extracharge.ExtraChargeDriverNotes</extraChargeNotes>" + Environment.NewLine
                    + "<extraChargeDate>@extracharge.ExtraChargeTime</extraChargeDate>" + Environment.NewLine
                    + "<extraChargeCreatedBy>@extracharge.ExtraCreatedBy</extraChargeCreatedBy>" + Environment.NewLine
                    + "</extraCharge>" + Environment.NewLine
                    + "}" + Environment.NewLine
                    + "</extraChargeList>" + Environment.NewLine
                    + "</root>";

                /// <summary>
                /// Writes three fields per scan; ScanType appears in the CSV header but not in this
                /// template.
                /// </summary>
                public static string ScanData = "<root>" + Environment.NewLine
                    + "<scanList>" + Environment.NewLine
                    + "@foreach(var scan in Model.Scans){" + Environment.NewLine
                    + "<scan>" + Environment.NewLine
                    + "<barcode>@scan.BarcodeValue</barcode>" + Environment.NewLine
                    + "<time>@scan.ScanTime</time>" + Environment.NewLine
                    + "<consignmentNumber>@scan.ConsignmentNumber</consignmentNumber>" + Environment.NewLine
                    + "</scan>" + Environment.NewLine
                    + "}" + Environment.NewLine
                    + "</scanList>" + Environment.NewLine
                    + "</root>";

                /// <summary>
                /// Runsheet header fields are written once from Model, then one &lt;Consignment&gt;
                /// element per entry in Model.Consignments.
                /// </summary>
                public static string Runsheet = "<root>" + Environment.NewLine
                    + "<Runsheet>" + Environment.NewLine
                    + "<RunsheetNumber>@Model.RunsheetNumber</RunsheetNumber>" + Environment.NewLine
                    + "<RunsheetDate>@Model.RunsheetDate</RunsheetDate>" + Environment.NewLine
                    + "<RunsheetDriverFirst>@Model.RunsheetDriverFirstName</RunsheetDriverFirst>" + Environment.NewLine
                    + "<RunsheetDriverLast>@Model.RunsheetDriverLastName</RunsheetDriverLast>" + Environment.NewLine
                    + "</Runsheet>" + Environment.NewLine
                    + "<ConsignmentList>" + Environment.NewLine
                    + "@foreach(var consignment in Model.Consignments){" + Environment.NewLine
                    + "<Consignment>" + Environment.NewLine
                    + "<ConsignmentNumber>@consignment.ConsignmentNumber</ConsignmentNumber>" + Environment.NewLine
                    + "<ConsignmentDate>@consignment.ConsignmentDate</ConsignmentDate>" + Environment.NewLine
                    + "<ReceiverName>@consignment.ReceiverName</ReceiverName>" + Environment.NewLine
                    + "<ReceiverSuburb>@consignment.ReceiverSuburb</ReceiverSuburb>" + Environment.NewLine
                    + "<ReceiverPostcode>@consignment.ReceiverSuburbPostcode</ReceiverPostcode>" + Environment.NewLine
                    + "<Qty>@consignment.ConsignmentTotalQty</Qty>" + Environment.NewLine
                    + "<Weight>@consignment.ConsignmentTotalWeight</Weight>" + Environment.NewLine
                    + "</Consignment>" + Environment.NewLine
                    + "}" + Environment.NewLine
                    + "</ConsignmentList>" + Environment.NewLine
                    + "</root>";

                /// <summary>
                /// No wrapping element per entry: each loop pass writes three sibling elements
                /// directly under &lt;root&gt;.
                /// </summary>
                public static string ConsignmentStatusUpdates = "<root>" + Environment.NewLine
                    + "@foreach(var consignmentStatus in Model.ConsignmentStatusChange){<ConsignmentNumber>@consignmentStatus.ConsignmentNumber</ConsignmentNumber>" + Environment.NewLine
                    + "<StatusChangeDate>@consignmentStatus.ConsignmentCurrentStatusDate</StatusChangeDate>" + Environment.NewLine
                    + "<StatusChange>@consignmentStatus.ConsignmentCurrentStatus</StatusChange>}" + Environment.NewLine
                    + "</root>";

                /// <summary>
                /// Like the status template, each pass writes three sibling elements without a
                /// per-scan wrapper.
                /// </summary>
                public static string UnknownScans = "<root>" + Environment.NewLine
                    + "<UnknownScanList>" + Environment.NewLine
                    + "@foreach(var unknownScan in Model.UnknownScans){<ScanTime>@unknownScan.ScanTime</ScanTime>" + Environment.NewLine
                    + "<Barcode>@unknownScan.BarcodeValue</Barcode>" + Environment.NewLine
                    + "<ScanType>@unknownScan.ScanType</ScanType>}" + Environment.NewLine
                    + "</UnknownScanList>" + Environment.NewLine
                    + "</root>";

                /// <summary>
                /// Three nested loops: consignments, then item rows per consignment, then barcodes
                /// per item row; the three closing braces at the end close them in that order.
                /// </summary>
                public static string Consignments = "<root>" + Environment.NewLine
                    + "@foreach(var consignment in Model.Consignments){<ConsignmentNumber>@consignment.ConsignmentNumber</ConsignmentNumber>" + Environment.NewLine
                    + "<ConsignmentDate>@consignment.ConsignmentDate</ConsignmentDate>" + Environment.NewLine
                    + "<SenderName>@consignment.SenderName</SenderName>" + Environment.NewLine
                    + "<SenderAddress>@consignment.SenderAddress</SenderAddress>" + Environment.NewLine
                    + "<SenderAddress2>@consignment.SenderAddress2</SenderAddress2>" + Environment.NewLine
                    + "<SenderSuburb>@consignment.SenderSuburb</SenderSuburb>" + Environment.NewLine
                    + "<SenderState>@consignment.SenderSuburbState</SenderState>" + Environment.NewLine
                    + "<SenderPostcode>@consignment.SenderSuburbPostcode</SenderPostcode>" + Environment.NewLine
                    + "<ReceiverName>@consignment.ReceiverName</ReceiverName>" + Environment.NewLine
                    + "<ReceiverAddress>@consignment.ReceiverAddress</ReceiverAddress>" + Environment.NewLine
                    + "<ReceiverAddress2>@consignment.ReceiverAddress2</ReceiverAddress2>" + Environment.NewLine
                    + "<ReceiverSuburb>@consignment.ReceiverSuburb</ReceiverSuburb>" + Environment.NewLine
                    + "<ReceiverState>@consignment.ReceiverSuburbState</ReceiverState>" + Environment.NewLine
                    + "<ReceiverPostcode>@consignment.ReceiverSuburbPostcode</ReceiverPostcode>" + Environment.NewLine
                    + "<SpecialInstructions>@consignment.SpecialInstructions</SpecialInstructions>" + Environment.NewLine
                    + "<SenderReference>@consignment.SenderReference</SenderReference>" + Environment.NewLine
                    + "<ReceiverReference>@consignment.ReceiverReference</ReceiverReference>" + Environment.NewLine
                    + "foreach(var itemRow in consignment.ConsignmentRowItems){<Reference>@itemRow.ItemReference</Reference>" + Environment.NewLine
                    + "<Quantity>@itemRow.ItemQty</Quantity>" + Environment.NewLine
                    + "<Description>@itemRow.ItemDescription</Description>" + Environment.NewLine
                    + "<Weight>@itemRow.ItemWeight</Weight>" + Environment.NewLine
                    + "<Length>@itemRow.ItemLength</Length>" + Environment.NewLine
                    + "<Width>@itemRow.ItemWidth</Width>" + Environment.NewLine
                    + "<Height>@itemRow.ItemHeight</Height>" + Environment.NewLine
                    + "foreach(var barcodeRow in itemRow.Barcodes){<Barcode>@barcodeRow.Barcode</Barcode>}}}</root>";

                /// <summary>
                /// Manifest fields come once from Model; the consignment, item-row and barcode
                /// loops that follow match the Consignments template.
                /// </summary>
                public static string Manifest = "<root>" + Environment.NewLine
                    + "<ManifestNumber>@Model.ManifestNumber</ManifestNumber>" + Environment.NewLine
                    + "<ManifestDate>@Model.ManifestDate</ManifestDate>" + Environment.NewLine
                    + "<ManifestType>@Model.ManifestType</ManifestType>" + Environment.NewLine
                    + "@foreach(var consignment in Model.Consignments){<ConsignmentNumber>@consignment.ConsignmentNumber</ConsignmentNumber>" + Environment.NewLine
                    + "<ConsignmentDate>@consignment.ConsignmentDate</ConsignmentDate>" + Environment.NewLine
                    + "<SenderName>@consignment.SenderName</SenderName>" + Environment.NewLine
                    + "<SenderAddress>@consignment.SenderAddress</SenderAddress>" + Environment.NewLine
                    + "<SenderAddress2>@consignment.SenderAddress2</SenderAddress2>" + Environment.NewLine
                    + "<SenderSuburb>@consignment.SenderSuburb</SenderSuburb>" + Environment.NewLine
                    + "<SenderState>@consignment.SenderSuburbState</SenderState>" + Environment.NewLine
                    + "<SenderPostcode>@consignment.SenderSuburbPostcode</SenderPostcode>" + Environment.NewLine
                    + "<ReceiverName>@consignment.ReceiverName</ReceiverName>" + Environment.NewLine
                    + "<ReceiverAddress>@consignment.ReceiverAddress</ReceiverAddress>" + Environment.NewLine
                    + "<ReceiverAddress2>@consignment.ReceiverAddress2</ReceiverAddress2>" + Environment.NewLine
                    + "<ReceiverSuburb>@consignment.ReceiverSuburb</ReceiverSuburb>" + Environment.NewLine
                    + "<ReceiverState>@consignment.ReceiverSuburbState</ReceiverState>" + Environment.NewLine
                    + "<ReceiverPostcode>@consignment.ReceiverSuburbPostcode</ReceiverPostcode>" + Environment.NewLine
                    + "<SpecialInstructions>@consignment.SpecialInstructions</SpecialInstructions>" + Environment.NewLine
                    + "<SenderReference>@consignment.SenderReference</SenderReference>" + Environment.NewLine
                    + "<ReceiverReference>@consignment.ReceiverReference</ReceiverReference>" + Environment.NewLine
                    + "foreach(var itemRow in consignment.ConsignmentRowItems){<Reference>@itemRow.ItemReference</Reference>" + Environment.NewLine
                    + "<Quantity>@itemRow.ItemQty</Quantity>" + Environment.NewLine
                    + "<Description>@itemRow.ItemDescription</Description>" + Environment.NewLine
                    + "<Weight>@itemRow.ItemWeight</Weight>" + Environment.NewLine
                    + "<Length>@itemRow.ItemLength</Length>" + Environment.NewLine
                    + "<Width>@itemRow.ItemWidth</Width>" + Environment.NewLine
                    + "<Height>@itemRow.ItemHeight</Height>" + Environment.NewLine
                    + "foreach(var barcodeRow in itemRow.Barcodes){<Barcode>@barcodeRow.Barcode</Barcode>}}}" + Environment.NewLine
                    + "</root>";

                /// <summary>
                /// Only an empty root element; no model fields are read.
                /// </summary>
                public static string Invoice = "<root>" + Environment.NewLine + "</root>";

                /// <summary>
                /// Writes the same thirteen fields, in the same order, as the EquipmentTransaction
                /// CSV header, under shorter element names for address, suburb, reference and
                /// receiver.
                /// </summary>
                public static string EquipmentTransaction = "<root>" + Environment.NewLine
                    + "@foreach(var equipmentTransaction in Model.EquipmentTransaction){<TransactionDate>@equipmentTransaction.TransactionDate</TransactionDate>" + Environment.NewLine
                    + "<EquipmentName>@equipmentTransaction.EquipmentName</EquipmentName>" + Environment.NewLine
                    + "<TransactionCount>@equipmentTransaction.TransactionCount</TransactionCount>" + Environment.NewLine
                    + "<LocationName>@equipmentTransaction.LocationName</LocationName>" + Environment.NewLine
                    + "<LocationNumber>@equipmentTransaction.LocationNumber</LocationNumber>" + Environment.NewLine
                    + "<Address>@equipmentTransaction.LocationAddress1</Address>" + Environment.NewLine
                    + "<Suburb>@equipmentTransaction.LocationSuburb</Suburb>" + Environment.NewLine
                    + "<TransactionType>@equipmentTransaction.TransactionType</TransactionType>" + Environment.NewLine
                    + "<AssignmentType>@equipmentTransaction.AssignmentType</AssignmentType>" + Environment.NewLine
                    + "<ExchangeDocketNumber>@equipmentTransaction.ExchangeDocketNumber</ExchangeDocketNumber>" + Environment.NewLine
                    + "<TransactionReference>@equipmentTransaction.TransactionReferences</TransactionReference>" + Environment.NewLine
                    + "<TransactionNumber>@equipmentTransaction.TransactionNumber</TransactionNumber>" + Environment.NewLine
                    + "<ReceivedBy>@equipmentTransaction.TransactionReceiverName</ReceivedBy>}" + Environment.NewLine
                    + "</root>";
            }
        }

        #endregion



    }
}
