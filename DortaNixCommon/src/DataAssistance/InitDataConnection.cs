/*
 * Configures data access at application start. Startup sets up SessionData: startup type, the
 * auto-breakup flag, and callbacks for the current user. It then registers every named SQL
 * connection with EntitySpaces and records each name's connection string in a local map. It sets
 * SQL1 as the default connection and installs the provider factory. GetSqlConnectionString later
 * turns a required connection name into a string through SessionData's name resolution and that
 * map. The map is only filled by Startup.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class InitDataConnection
    {
        /// <summary>
        /// Startup sets this to true before the connections are registered; nothing in this class
        /// reads it.
        /// </summary>
        public static bool StartUpComplete = false;
        /// <summary>
        /// Maps connection name to connection string. Only AddConnection writes it, and
        /// GetSqlConnectionString reads it.
        /// </summary>
        private static Dictionary<string, string> ConnNameToConnString = new Dictionary<string, string>();

        /// <summary>
        /// Must run before any EntitySpaces query, since it sets the default connection and
        /// provider factory. Each call registers every connection element again.
        /// </summary>
        public static void Startup(DortaNix.Common.Enumerator.ApplicationStartup applicationStartup)
        {
            // Stimulsoft Licence Activation
            Stimulsoft.Base.StiLicense.Key = Consts.StimulsoftLicenceKey;

            // Setup SessionData own static properties
            DataAccess.SessionData.ApplicationStartup = applicationStartup.ToInt();
            // Always false, because GetEnableDatabaseAutoBreakup returns a constant.
            DataAccess.SessionData.EnableDatabaseAutoBreakup = GetEnableDatabaseAutoBreakup();

            // Setup methodpointers back to this DataAssistance version.
            DataAccess.SessionData.GetUserSecurityDtoCallback = GetUserSecurityMethodDto;
            // SessionData calls back into these methods to get the current user and to check
            // whether one is available.
            DataAccess.SessionData.GetIUserSecurityDtoExistsCallback = GetIUserSecurityDtoExistspMethod;
            // Computed once here, and always an empty list.
            DataAccess.SessionData.AllPossibleSqlGroupNumbers = GetAllPossibleSqlGroupNumbersMethod();

            // Every connection gets the same 60 as its CommandTimeout.
            int defaultSqlCommandTimeout = 60;
            StartUpComplete = true;
            AddConnection(Consts.ConnectionString, defaultSqlCommandTimeout, DataAccess.SessionData.SQL1);
            AddConnection(Consts.ConnectionString2, defaultSqlCommandTimeout, DataAccess.SessionData.SQL2);
            AddConnection(Consts.ConnectionString3, defaultSqlCommandTimeout, DataAccess.SessionData.SQL3);
            // SQL1RO gets ApplicationIntent=ReadOnly only for Services and ServicesDatabaseGroup2.
            // For any other startup type it is the same string as SQL1.
            AddConnection(Consts.ConnectionString + ((applicationStartup == DortaNix.Common.Enumerator.ApplicationStartup.Services || applicationStartup == DortaNix.Common.Enumerator.ApplicationStartup.ServicesDatabaseGroup2) ? ";ApplicationIntent=ReadOnly" : ""), defaultSqlCommandTimeout, DataAccess.SessionData.SQL1RO);
            // SQL2RO and SQL3RO never get the read-only intent, so they carry the same strings as
            // SQL2 and SQL3.
            AddConnection(Consts.ConnectionString2, defaultSqlCommandTimeout, DataAccess.SessionData.SQL2RO);
            AddConnection(Consts.ConnectionString3, defaultSqlCommandTimeout, DataAccess.SessionData.SQL3RO);
            // The _Force names always carry ApplicationIntent=ReadOnly, whatever the startup type.
            AddConnection(Consts.ConnectionString + ";ApplicationIntent=ReadOnly", defaultSqlCommandTimeout, DataAccess.SessionData.SQL1RO_Force);
            AddConnection(Consts.ConnectionString2 + ";ApplicationIntent=ReadOnly", defaultSqlCommandTimeout, DataAccess.SessionData.SQL2RO_Force);
            AddConnection(Consts.ConnectionString3 + ";ApplicationIntent=ReadOnly", defaultSqlCommandTimeout, DataAccess.SessionData.SQL3RO_Force);
            // The Pre2018 strings are registered under their own names, with no read-only
            // variants.
            AddConnection(Consts.ConnectionStringSqlPre2018, defaultSqlCommandTimeout, DataAccess.SessionData.SQLPre2018);
            AddConnection(Consts.ConnectionStringSql2Pre2018, defaultSqlCommandTimeout, DataAccess.SessionData.SQL2Pre2018);

            // Database group two mirrors group one but has only two servers.
            AddConnection(Consts.DatabaseGroup2ConnectionSql1, defaultSqlCommandTimeout, DataAccess.SessionData.SQL1_Group2);
            AddConnection(Consts.DatabaseGroup2ConnectionSql2, defaultSqlCommandTimeout, DataAccess.SessionData.SQL2_Group2);
            // Unlike SQL1RO above, group two's SQL1RO also gets the read-only intent for
            // ConsoleApp.
            AddConnection(Consts.DatabaseGroup2ConnectionSql1 + ((applicationStartup == DortaNix.Common.Enumerator.ApplicationStartup.Services || applicationStartup == DortaNix.Common.Enumerator.ApplicationStartup.ServicesDatabaseGroup2 || applicationStartup == DortaNix.Common.Enumerator.ApplicationStartup.ConsoleApp) ? ";ApplicationIntent=ReadOnly" : ""), defaultSqlCommandTimeout, DataAccess.SessionData.SQL1RO_Group2);
            AddConnection(Consts.DatabaseGroup2ConnectionSql2, defaultSqlCommandTimeout, DataAccess.SessionData.SQL2RO_Group2);
            AddConnection(Consts.DatabaseGroup2ConnectionSql1 + ";ApplicationIntent=ReadOnly", defaultSqlCommandTimeout, DataAccess.SessionData.SQL1RO_Force_Group2);
            AddConnection(Consts.DatabaseGroup2ConnectionSql2 + ";ApplicationIntent=ReadOnly", defaultSqlCommandTimeout, DataAccess.SessionData.SQL2RO_Force_Group2);
            AddConnection(Consts.DatabaseGroup2ConnectionSqlPre2018, defaultSqlCommandTimeout, DataAccess.SessionData.SQLPre2018_Group2);
            AddConnection(Consts.DatabaseGroup2ConnectionSql2Pre2018, defaultSqlCommandTimeout, DataAccess.SessionData.SQL2Pre2018_Group2);

            // The common database has one normal and one read-only name.
            AddConnection(Consts.ConnectionStringCommon, defaultSqlCommandTimeout, DataAccess.SessionData.SQLCommon);
            // Gets the read-only intent for the same three startup types as group two's SQL1RO.
            AddConnection(Consts.ConnectionStringCommon + ((applicationStartup == DortaNix.Common.Enumerator.ApplicationStartup.Services || applicationStartup == DortaNix.Common.Enumerator.ApplicationStartup.ServicesDatabaseGroup2 || applicationStartup == DortaNix.Common.Enumerator.ApplicationStartup.ConsoleApp) ? ";ApplicationIntent=ReadOnly" : ""), defaultSqlCommandTimeout, DataAccess.SessionData.SQLCommonRO);

            // Queries that name no connection use SQL1. The provider factory must be set before
            // the first load.
            EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo.Default = DataAccess.SessionData.SQL1;
            EntitySpaces.Interfaces.esProviderFactory.Factory = new EntitySpaces.Loader.esDataProviderFactory();

            //Set all certificates to be accepted so that the rets licensing connection is accpeted
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CertificateValidationCallBack);
        }
        /// <summary>
        /// Registers one named connection. A repeated name overwrites the map entry with the newer
        /// string, but Connections.Add runs again on every call.
        /// </summary>
        private static void AddConnection(string connStr, int timeout, string name)
        {
            if (!ConnNameToConnString.ContainsKey(name)) { ConnNameToConnString.Add(name, string.Empty); }
            ConnNameToConnString[name] = connStr;

            // Every connection shares the SqlClient provider, DynamicSQL access, the esDefault
            // metadata key and DatabaseVersion "2008"; only the string, name and timeout differ.
            EntitySpaces.Interfaces.esConnectionElement c = new EntitySpaces.Interfaces.esConnectionElement("EntitySpaces.SqlClientProvider", connStr);
            c.Name = name;
            c.ProviderClass = "DataProvider";
            c.SqlAccessType = EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL;
            c.CommandTimeout = timeout;
            c.ProviderMetadataKey = "esDefault";
            c.DatabaseVersion = "2008";
            EntitySpaces.Interfaces.esConfigSettings.ConnectionInfo.Connections.Add(c);
        }
        private static bool CertificateValidationCallBack(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // If the certificate is a valid, signed certificate, return true.
            if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.None || sslPolicyErrors == System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch)
            {
                return true;
            }

            // If there are errors in the certificate chain, look at each error to determine the cause. 
            if ((sslPolicyErrors & System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors) != 0)
            {
                if (chain != null && chain.ChainStatus != null)
                {
                    foreach (System.Security.Cryptography.X509Certificates.X509ChainStatus status in chain.ChainStatus)
                    {
                        if ((certificate.Subject == certificate.Issuer) && (status.Status == System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.UntrustedRoot))
                        {
                            // Self-signed certificates with an untrusted root are valid. 
                            continue;
                        }
                        else
                        {
                            if (status.Status != System.Security.Cryptography.X509Certificates.X509ChainStatusFlags.NoError)
                            {
                                // If there are any other errors in the certificate chain, the certificate is invalid,
                                // so the method returns false.
                                return false;
                            }
                        }
                    }
                }

                // When processing reaches this line, the only errors in the certificate chain are 
                // untrusted root errors for self-signed certificates. These certificates are valid
                // for default Exchange server installations, so return true.
                return true;
            }
            else
            {
                // In all other cases, return false.
                return false;
            }
        }

        /// <summary>
        /// Set as SessionData's user callback in Startup; returns UserSecurityDto's current user.
        /// </summary>
        public static DataAccess.IUserSecurityDto GetUserSecurityMethodDto()
        {
            return UserSecurityDto.GetCurrentUser();
        }

        private static bool GetEnableDatabaseAutoBreakup()
        {
            return false;
        }

        /// <summary>
        /// Resolves the actual connection name through SessionData from the required name and
        /// forced group, then looks it up in the map. If GetSqlConnName returns SQL2RO_Force, the
        /// result is ConnectionString2 plus ";ApplicationIntent=ReadOnly". An unknown name, or a
        /// call before Startup, falls back to Consts.ConnectionString.
        /// </summary>
        public static string GetSqlConnectionString(DortaNix.Common.Enumerator.DataBaseGroup dataBaseGroupForce, string requiredSqlName)
        {
            string sqlConenctionNameToGet = DataAccess.SessionData.Instance.GetSqlConnName(requiredSqlName, dataBaseGroupForce.ToInt(), string.Empty, string.Empty);
            if (ConnNameToConnString.ContainsKey(sqlConenctionNameToGet))
            {
                return ConnNameToConnString[sqlConenctionNameToGet];
            }
            else
            {
                return Consts.ConnectionString;
            }
        }

        /// <summary>
        /// Set as SessionData's existence callback in Startup; returns
        /// UserSecurityDto.IsCurrentUserAvailable.
        /// </summary>
        public static bool GetIUserSecurityDtoExistspMethod()
        {
            return UserSecurityDto.IsCurrentUserAvailable;
        }

        /// <summary>
        /// Returns a new empty list on every call.
        /// </summary>
        public static List<int> GetAllPossibleSqlGroupNumbersMethod()
        {
            List<int> databaseGroupNumbers = new List<int>();
            //This is left blank because in the data assistance layer all data setup is done on startup.
            return databaseGroupNumbers;
        }
    }
}
