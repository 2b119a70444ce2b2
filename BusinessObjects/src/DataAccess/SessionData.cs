/*
 * Holds process-wide data-access settings and host-supplied callbacks, and picks the connection
 * name a query or save should use. Static fields set by the host steer two methods:
 * ApplicationStartup, EnableDatabaseAutoBreakup, AllPossibleSqlGroupNumbers and the user
 * callbacks. GetSqlConnName maps a requested name to a group, common or read-only variant.
 * IfCommonSavetoOtherGroupNumbers lists the other groups a common-table save should also reach.
 * The current user is never stored here; each read of UserSecurityDto asks the host callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataAccess
{
    public class SessionData
    {
        /// <summary>
        /// Invoked by every read of UserSecurityDto, including each DataLog.ProcessLog call, so it
        /// must be set first; invoking an unset delegate throws NullReferenceException.
        /// </summary>
        public static GetUserSecurityDto GetUserSecurityDtoCallback { get; set; }
        /// <summary>
        /// Used only by GetSqlConnName when ApplicationStartup is 2, to tell whether a user exists
        /// yet.
        /// </summary>
        public static GetIUserSecurityDtoExists GetIUserSecurityDtoExistsCallback { get; set; }
        public static ILiveConsignmentEdiExportCheckHelper LiveConsignmentEdiExportCheckHelperObj { get; set; }


        private SessionData()
        {
        }

        /// <summary>
        /// Each read returns a new instance; the class has no instance fields, so instances are
        /// interchangeable.
        /// </summary>
        public static SessionData Instance
        {
            get
            {
                return new SessionData();
            }
        }

        public IUserSecurityDto UserSecurityDto
        {
            get
            {
                return GetUserSecurityDtoCallback();
            }
        }

        /// <summary>
        /// Selects the branch in GetSqlConnName once the forced-group checks have passed. 2
        /// consults the current user, 6 and 7 append "_Group2", and 1, 3, 5 and any other value
        /// keep the requested name.
        /// </summary>
        public static int ApplicationStartup = 0;
        public static List<int> AllPossibleSqlGroupNumbers { get; set; }
        public static bool EnableDatabaseAutoBreakup { get; set; }

        /// <summary>
        /// GetSqlConnName builds group-2 names by appending "_Group2" to the requested name, so
        /// requesting SQL1 with group 2 yields the same text as SQL1_Group2.
        /// </summary>
        public static string SQL1 = "SQL1";
        public static string SQL2 = "SQL2";
        public static string SQL3 = "SQL3";
        public static string SQL1_Group2 = "SQL1_Group2";
        public static string SQL2_Group2 = "SQL2_Group2";

        public static string SQL1RO = "SQL1RO";
        public static string SQL2RO = "SQL2RO";
        public static string SQL3RO = "SQL3RO";
        public static string SQL1RO_Group2 = "SQL1RO_Group2";
        public static string SQL2RO_Group2 = "SQL2RO_Group2";
        public static string SQL3RO_Group2 = "SQL3RO_Group2";

        //read only name - forced
        public static string SQL1RO_Force = "SQL1RO_Force";
        public static string SQL2RO_Force = "SQL2RO_Force";
        public static string SQL3RO_Force = "SQL3RO_Force";
        public static string SQL1RO_Force_Group2 = "SQL1RO_Force_Group2";
        public static string SQL2RO_Force_Group2 = "SQL2RO_Force_Group2";
        public static string SQL3RO_Force_Group2 = "SQL3RO_Force_Group2";

        public static string SQLCommon = "SQLCommon";
        public static string SQLCommonRO = "SQLCommonRO";
        public static string SQLPre2018 = "SQLPre2018";
        public static string SQL2Pre2018 = "SQL2Pre2018";
        public static string SQLPre2018_Group2 = "SQLPre2018_Group2";
        public static string SQL2Pre2018_Group2 = "SQL2Pre2018_Group2";

        /// <summary>
        /// Tables treated as common: saves to them can be copied to other groups, and several
        /// branches of GetSqlConnName route them to the common connection.
        /// </summary>
        static List<string> CommonTableList = new List<string>()
            {
                "Client",
                "AspNetUsers",
                "User",
                "UserClient",
                "SystemWideSettings",
                "SecurityRole",
                "SecurityValue",
                "SecurityImpersonate",
                "SecurityControl",
                "UserClientRole",
                "CustomerClientLoginMap",
                "CustomerClientMap",
                "AgentClientMap",
                "AgentClientLoginMap",
                "EmailAccount",
                "FtpServer",
                "Suburbs",
                "ConsignmentAgentMap",
                "Country",
                "WebserviceApiLog",
                "WidgetLogin"
            };

        /// <summary>
        /// Tables that go to the common connection whenever auto breakup is on, checked before any
        /// forced group.
        /// </summary>
        static List<string> AlwaysUseCommonTables = new List<string>()
            {
                "HelpMenu",
                "HelpModule"
            };

        /// <summary>
        /// Return an empty list when no save to other Group
        /// </summary>
        public static List<int> IfCommonSavetoOtherGroupNumbers(string savingToTableName, int databaseGroup)
        {
            // Returns every configured group except the one being saved to, and only for
            // CommonTableList tables with auto breakup on. For example, groups [1, 2, 3] with
            // table "Client" and group 2 give [1, 3]. Every other case returns a new empty list,
            // never null.
            if (!EnableDatabaseAutoBreakup)
            {
                return new List<int>();
            }

            if (AllPossibleSqlGroupNumbers == null || AllPossibleSqlGroupNumbers.Count == 0 || !CommonTableList.Contains(savingToTableName))
            {
                return new List<int>();
            }

            var sqlGroupNumbers = new List<int>();

            // A group listed twice appears twice in the result; a databaseGroup that is not in the
            // list leaves every group in.
            foreach (var groupNumber in AllPossibleSqlGroupNumbers)
            {
                if (groupNumber != databaseGroup)
                {
                    sqlGroupNumbers.Add(groupNumber);
                }
            }

            return sqlGroupNumbers;
        }


        /// <summary>
        /// Get the connection name
        /// </summary>
        public string GetSqlConnName(string requiredSqlName, int forceDataBaseGroup, string savingToTableName, string calledFromMethodName)
        {
            // With auto breakup off the requested name comes back unchanged, and nothing else,
            // including the user callbacks, is consulted.
            if (!EnableDatabaseAutoBreakup)
            {
                return requiredSqlName;
            }

            // Always-common tables win over any forced group; a requested name containing "RO"
            // anywhere picks SQLCommonRO, otherwise SQLCommon.
            if (AlwaysUseCommonTables.Contains(savingToTableName))
            {
                if (!requiredSqlName.Contains("RO"))
                {
                    return SQLCommon;
                }
                else
                {
                    return SQLCommonRO;
                }
            }

            // A forced group overrides the user. 1 keeps the name, 2 appends "_Group2" (so
            // "SQL1RO" becomes "SQL1RO_Group2"), and 3 picks one of two fixed names by whether the
            // request starts with "SQL1".
            if (forceDataBaseGroup == 1)
            {
                return requiredSqlName;
            }
            else if (forceDataBaseGroup == 2)
            {
                return requiredSqlName + "_Group2";
            }
            else if (forceDataBaseGroup == 3)
            {
                if (requiredSqlName.StartsWith("SQL1"))
                {
                    return SQLPre2018;
                }
                else
                {
                    return SQL2Pre2018;
                }
            }
            else if (CommonTableList.Contains(savingToTableName))
            {
                // For any force value other than 1, 2 or 3, a common table goes to SQLCommon here
                // even for a read-only request, so the RO choice in the force-5 branch below
                // applies only to other tables.
                return SQLCommon;
            }
            else if (forceDataBaseGroup == 5)
            {
                if (!requiredSqlName.Contains("RO"))
                {
                    return SQLCommon;
                }
                else
                {
                    return SQLCommonRO;
                }
            }

            // Reached only for tables outside CommonTableList, with a force value other than 1, 2,
            // 3 or 5, such as 0.
            if (ApplicationStartup == 2)
            {
                //This is a query from login (before login), load Common Table
                if (!GetIUserSecurityDtoExistsCallback() && CommonTableList.Contains(savingToTableName))
                {
                    if (!requiredSqlName.Contains("RO"))
                    {
                        return SQLCommon;
                    }
                    else
                    {
                        return SQLCommonRO;
                    }
                }

                // The user is read once through the callback. A null user, or one whose
                // ClientBelongsToDatabaseGroup is neither 1 nor 2, falls through to return the
                // requested name.
                var userSecurityDto = UserSecurityDto;

                if (userSecurityDto != null)
                {
                    if (userSecurityDto.ClientBelongsToDatabaseGroup == 1)
                    {
                        // UserForcedArchivedDatabase 3 picks one of two fixed names by the "SQL1"
                        // prefix, the same way as forced group 3.
                        if (userSecurityDto.UserForcedArchivedDatabase == 3)
                        {
                            if (requiredSqlName.StartsWith("SQL1"))
                            {
                                return SQLPre2018;
                            }
                            else
                            {
                                return SQL2Pre2018;
                            }
                        }
                        else if (CommonTableList.Contains(savingToTableName))
                        {
                            if (!requiredSqlName.Contains("RO"))
                            {
                                return SQLCommon;
                            }
                            else
                            {
                                return SQLCommonRO;
                            }
                        }
                        else
                        {
                            return requiredSqlName;
                        }
                    }
                    else if (userSecurityDto.ClientBelongsToDatabaseGroup == 2)
                    {
                        // Group-2 users get group-2 names: the two _Group2 fixed names when
                        // UserForcedArchivedDatabase is 3, otherwise the requested name plus
                        // "_Group2".
                        if (userSecurityDto.UserForcedArchivedDatabase == 3)
                        {
                            if (requiredSqlName.StartsWith("SQL1"))
                            {
                                return SQLPre2018_Group2;
                            }
                            else
                            {
                                return SQL2Pre2018_Group2;
                            }
                        }
                        else if (CommonTableList.Contains(savingToTableName))
                        {
                            if (!requiredSqlName.Contains("RO"))
                            {
                                return SQLCommon;
                            }
                            else
                            {
                                return SQLCommonRO;
                            }
                        }
                        else
                        {
                            return requiredSqlName + "_Group2";
                        }
                    }
                }
            }
            else if (ApplicationStartup == 1 || ApplicationStartup == 5 || ApplicationStartup == 3)
            {
                return requiredSqlName;
            }
            else if (ApplicationStartup == 6 || ApplicationStartup == 7)
            {
                return requiredSqlName + "_Group2";
            }

            // Fallback for startup values not handled above, and for startup 2 without a user in
            // group 1 or 2.
            return requiredSqlName;
        }

    }
}
