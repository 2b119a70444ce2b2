/*
 * Resolves and edits the current user's access level (SecurityValue) for named controls, which are
 * grouped by page or menu and stored in database tables read through EntitySpaces queries.
 * GetSecurityValue is the central path. It maps a group and control name to a control id through
 * GetSecurityControlByGroup and GetIdSecurityControl. It then builds a per-user-client dictionary
 * of control id to stored int from user rows, role rows, role defaults and an administrator
 * override, and the page and form checks test whether the result's name contains RW. Lookups go
 * through the current HTTP request's Items first, then CacheGlobal under CacheKeys entries, then
 * the database. UpdateSecuritySetting writes settings and calls ClearSecurityCacheIdUserClient so
 * that later reads rebuild the affected user-client's entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using SecurityValue = DortaNix.Common.Enumerator.SecurityValue;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Static helpers only; the shared state is the lock field below plus the entries held in
    /// CacheGlobal and in HttpContext.Items.
    /// </summary>
    public class SecurityHelper
    {
        /// <summary>
        /// Static, so it serializes the database-building section of GetSecurityValue across all
        /// threads in the process, not per user.
        /// </summary>
        private static object lockGetSecurityValue = new object();

        /// <summary>
        /// Returns the enabled role names of a client as a dictionary whose keys and values are
        /// both the name, cached per client id under GetSecurityRoleList with a duration argument
        /// of 500.
        /// </summary>
        public static Dictionary<Object, string> GetSecurityRoleList(long idClient)
        {
            // The cache key is just the client id as text, e.g. client 42 gives "42".
            string key = string.Format("{0}", idClient);
            var cachedItem = CacheGlobal.Instance.GetCachedItem(
            CacheKeys.GetSecurityRoleList, key);
            // A cached entry of any other type is ignored and the list is rebuilt from the
            // database.
            if (cachedItem != null
                    && cachedItem is Dictionary<Object, string>)
            {
                return (Dictionary<Object, string>)cachedItem;
            }

            Dictionary<Object, string> list = new Dictionary<Object, string>();
            var query = new SecurityRoleQuery("q6");
            query.ReadOnlyForceDb();
            query.Where(query.IdClient == idClient, query.SecurityRoleEnabled == true);
            var collection = new SecurityRoleCollection();
            collection.Load(query);
            foreach (var item in collection)
            {
                // Dictionary.Add throws ArgumentException if two enabled roles of the client share
                // a name, and nothing here catches it.
                list.Add(item.SecurityRoleName, item.SecurityRoleName);
            }

            // An empty dictionary is cached too, so a client with no enabled roles does not query
            // again while the entry is held.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetSecurityRoleList, list, 500, key);

            return list;
        }

        /// <summary>
        /// Decides whether finance consignment columns are shown. Order matters: the price module
        /// gate comes first, then a client-wide setting that grants access outright, and only then
        /// the control-level security of finance_tab in Portal/Consignment/Detail.
        /// </summary>
        public static bool ShowFinanceConsignmentColumns(long idClient, long idUser)
        {
            // With the price module off the result is false before any settings or security are
            // read.
            if (GeneralHelper.PriceModuleModuleEnabled(idClient) == false)
            {
                return false;
            }

            // Any failure reading client settings is swallowed, so the decision falls through to
            // the control-level check instead of throwing.
            try
            {
                var clientSettings = ClientHelper.GetClientSetupSettings(idClient, idClient);
                if (clientSettings.YourSecurityControlsAllFinance == true)
                {
                    return true;
                }
            }
            catch { }

            // The None override means a control with only a default, and no explicit user or role
            // value, resolves to None here, so for a non-administrator only an explicit grant can
            // show the columns; administrators get RW.
            var securityValue = GetSecurityValue(SecurityControlType.Control, "Portal/Consignment/Detail", "finance_tab",
            SecurityValue.None);
            // Anything other than RO or None, such as RW, shows the columns.
            if (securityValue == SecurityValue.RO
                   || securityValue == SecurityValue.None)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies one security edit encoded as four underscore-separated parts: action, scope, an
        /// id and a control id. For example "RW_SSU_42_17" sets control 17 to RW for user-client
        /// 42. Only the SSR scope returns a message; every other path, including malformed input
        /// and logged exceptions, returns an empty string.
        /// </summary>
        public static string UpdateSecuritySetting(string value, long idUser)
        {
            try
            {
                // A null value throws here and is logged by the catch; any count of parts other
                // than four does nothing.
                string[] values = value.Split('_');
                if (values.Length == 4)
                {
                    long idClientUser = 0;
                    long idSecurityControl = 0;
                    // A part that fails to parse leaves its id at 0 instead of aborting, e.g.
                    // "RW_SSU_x_17" targets user-client 0.
                    long.TryParse(values[2], out idClientUser);
                    long.TryParse(values[3], out idSecurityControl);
                    switch (values[0])
                    {
                        // IMP with IMPU sets or removes the caller's user-client impersonation;
                        // the third part is the impersonated user-client id, and 0 means stop
                        // impersonating.
                        case "IMP":
                            if (values[1] == "IMPU")
                            {
                                long idImpersonateClientUser = 0;
                                long.TryParse(values[2], out idImpersonateClientUser);

                                var query = new SecurityImpersonateQuery();
                                // Only the first matching impersonation row of this user is
                                // changed; any further rows are left as they are.
                                query.Where(query.IdUser == idUser, query.ImpersonateIdUserClient.IsNotNull());
                                var collection = new SecurityImpersonateCollection();
                                collection.Load(query);
                                if (collection.Count > 0)
                                {
                                    // An id of 0 deletes the existing row. With no existing row, 0
                                    // does nothing and a positive id creates one.
                                    if (idImpersonateClientUser == 0)
                                    {
                                        collection[0].MarkAsDeleted();
                                    }
                                    else
                                    {
                                        collection[0].ImpersonateIdUserClient = idImpersonateClientUser;
                                    }
                                    collection.Save();
                                }
                                else
                                {
                                    if (idImpersonateClientUser > 0)
                                    {
                                        var c2 = new SecurityImpersonate();
                                        c2.IdUser = idUser;
                                        c2.ImpersonateIdUserClient = idImpersonateClientUser;
                                        c2.Save();
                                    }
                                }

                                // The cache is cleared for the impersonated user-client id, which
                                // is 0 when impersonation was removed.
                                ClearSecurityCacheIdUserClient(idImpersonateClientUser);
                            }
                            break;
                        // SG disables the user-client's explicit value for the control instead of
                        // deleting it. GetSecurityValue reads only enabled rows, so that user then
                        // resolves from role values and defaults. This branch clears no cache
                        // entries.
                        case "SG":
                            var query2 = new SecurityValueQuery();
                            query2.Where(query2.IdSecurityControl == idSecurityControl, query2.IdUserClient == idClientUser);
                            var collection2 = new SecurityValueCollection();
                            collection2.Load(query2);
                            if (collection2.Count > 0)
                            {
                                collection2[0].SecurityValueEnabled = false;
                                collection2[0].Save();
                            }
                            break;
                        // RW, RO and NONE are level names passed to ToEnum<SecurityValue>; the
                        // second part picks whether the level goes to a user-client, a role, or a
                        // role's defaults.
                        case "RW":
                        case "RO":
                        case "NONE":
                            switch (values[1])
                            {
                                // SSU upserts the user-client's value for the control: it reuses
                                // the first existing row or fills a new one, and re-enables it in
                                // case SG disabled it.
                                case "SSU":
                                    var query3 = new SecurityValueQuery();
                                    query3.Where(query3.IdSecurityControl == idSecurityControl, query3.IdUserClient == idClientUser);
                                    var collection3 = new SecurityValueCollection();
                                    collection3.Load(query3);

                                    var c3 = new BusinessObjects.SecurityValue();
                                    if (collection3.Count > 0)
                                    {
                                        c3 = collection3[0];
                                    }
                                    else
                                    {
                                        c3.IdSecurityControl = idSecurityControl;
                                        c3.IdUserClient = idClientUser;
                                    }
                                    c3.SecurityValue = values[0].ToEnum<SecurityValue>().ToInt();

                                    c3.SecurityValueEnabled = true;
                                    c3.Save();

                                    // Clearing forces GetSecurityValue and GetIdSecurityRoleList
                                    // to rebuild this user-client's entries on their next read.
                                    ClearSecurityCacheIdUserClient(idClientUser);
                                    break;
                                // SSR does the same upsert for a role, reusing the third part as
                                // the role id, so every user-client holding that role has its
                                // cached values dropped below.
                                case "SSR":

                                    var query = new SecurityValueQuery();
                                    query.Where(query.IdSecurityControl == idSecurityControl, query.IdSecurityRole == idClientUser);
                                    var collection = new SecurityValueCollection();
                                    collection.Load(query);

                                    var c = new BusinessObjects.SecurityValue();
                                    if (collection.Count > 0)
                                    {
                                        c = collection[0];
                                    }
                                    else
                                    {
                                        c.IdSecurityControl = idSecurityControl;
                                        c.IdSecurityRole = idClientUser;
                                    }
                                    c.SecurityValueEnabled = true;
                                    c.SecurityValue = values[0].ToEnum<SecurityValue>().ToInt();
                                    c.Save();

                                    // All user-client-role rows for the role are read with no
                                    // status filter, selecting only IdUserClient; an id found on
                                    // several rows is cleared once per row.
                                    var ucQuery = new UserClientRoleCollection();
                                    var ucRoles = new UserClientRoleQuery();
                                    ucRoles.Where(ucRoles.IdSecurityRole == idClientUser);
                                    ucRoles.Select(ucRoles.IdUserClient);
                                    ucQuery.Load(ucRoles);
                                    foreach (var item in ucQuery)
                                    {
                                        // A row with no user-client id clears the entries keyed
                                        // "0".
                                        ClearSecurityCacheIdUserClient(item.IdUserClient.GetValueOrDefault());
                                    }

                                    // The message uses the display name of the parsed level, e.g.
                                    // "Updated security to" followed by RW's display name.
                                    return string.Format("Updated security to {0}", values[0].ToEnum<SecurityValue>().ToDisplayName());
                                // DEF sets a role's default level, which GetDefaultSecurityValue
                                // reads; an unknown role id is skipped without error, and no cache
                                // is cleared here.
                                case "DEF":
                                    var q3 = new SecurityRole();
                                    if (q3.LoadByPrimaryKey(idClientUser))
                                    {
                                        q3.SecurityRoleDefaultSecurityValue = values[0].ToEnum<SecurityValue>().ToInt();
                                        q3.Save();
                                    }
                                    break;
                                // DEFMENU sets the role's menu default, which
                                // GetDefaultSecurityValueMenu reads; it has the same skip and
                                // no-clear behaviour as DEF.
                                case "DEFMENU":
                                    var menu = new SecurityRole();
                                    if (menu.LoadByPrimaryKey(idClientUser))
                                    {
                                        menu.SecurityRowDefaultMenuSecurityValue = values[0].ToEnum<SecurityValue>().ToInt();
                                        menu.Save();
                                    }
                                    break;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from parsing, ToEnum or saving are logged and swallowed; writes already
                // saved before the error stay saved.
                ex.Log();
            }
            return string.Empty;
        }

        /// <summary>
        /// Drops this user-client's cached security dictionary and role id list, both keyed by the
        /// id as text, then the cached navigation HTML for the matching user and client.
        /// </summary>
        public static void ClearSecurityCacheIdUserClient(long idUserClient)
        {
            CacheGlobal.Instance.RemoveCachedItem(
                          CacheKeys.GetSecurityValue, idUserClient.ToString());
            CacheGlobal.Instance.RemoveCachedItem(
                 CacheKeys.GetIdSecurityRoleList, idUserClient.ToString());

            // The navigation cache is keyed by user and client, e.g. IdUser 5 and IdClient 9 give
            // "5_9", so the user-client row is looked up to build that key; with no row, only the
            // first two entries are removed.
            var nav = new UserClientQuery();
            nav.Where(nav.IdUserClient == idUserClient);
            nav.Select(nav.IdUser, nav.IdClient);
            var collectionNav = new UserClientCollection();
            collectionNav.Load(nav);
            if (collectionNav.Count > 0)
            {
                string key = string.Format("{0}_{1}", collectionNav[0].IdUser, collectionNav[0].IdClient);
                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.Nav2017CachedHtml, key);
            }
        }

        /// <summary>
        /// Grants page access only if three checks pass in order: the top-level entry in group
        /// MenuModel, the menu group as a control of its own name, and the page URL as a MainMenu
        /// control. The first failure returns false. The null override turns stored SetToDefault
        /// sentinels into their plain level, so role or administrator defaults decide controls that
        /// have no explicit row.
        /// </summary>
        public static bool MenuAccessForPageLevelCheck(MenuAccessForPageLevelCheckTopLevel topLevel, string groupMenuName, string pageUrl)
        {
            SecurityValue securityValue = GetSecurityValue(SecurityControlType.Control, "MenuModel", topLevel.ToString(), null);
            // The test is a substring match on the enum name, so any member whose name contains RW
            // passes, not only RW itself.
            if (securityValue.ToString().Contains(SecurityValue.RW.ToString()) == false)
            {
                return false;
            }

            securityValue = GetSecurityValue(SecurityControlType.Control, groupMenuName, groupMenuName, null);
            if (securityValue.ToString().Contains(SecurityValue.RW.ToString()) == false)
            {
                return false;
            }

            securityValue = GetSecurityValue(SecurityControlType.MainMenu, "MenuModel", pageUrl, null);
            if (securityValue.ToString().Contains(SecurityValue.RW.ToString()) == false)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// With the SetToDefaultNone override, a Control with only a default and no explicit user
        /// or role value comes back as SetToDefaultNone and fails the RW test; administrators get
        /// RW instead.
        /// </summary>
        public static bool AccessForFormControlLevelCheck(string securityControlName, string securityControlGroupName)
        {
            var securityValue = GetSecurityValue(SecurityControlType.Control,
                                               securityControlGroupName, securityControlName, SecurityValue.SetToDefaultNone);

            if (securityValue.ToString().Contains(SecurityValue.RW.ToString()) == false)
            {
                return false;
            }
            return true;
        }
   

        /// <summary>
        /// This method is to backward the originally saved securitygroupname
        /// </summary>
        /// <param name="securityGroupName"></param>
        /// <returns></returns>
        private static string CheckSecurityGroupName(string securityGroupName)
        {
            // Compares against the lowercase form, so any casing of that one path maps to the
            // stored name; other names pass through unchanged, case included.
            if (securityGroupName.ToLower() == "portal/consignment/consignmentdetail")
            {
                securityGroupName = "Portal/Consignment/Detail";
            }
            return securityGroupName;
        }

        /// <summary>
        /// Returns the current user's level for one control. It builds and caches a dictionary of
        /// control id to stored int for every control in the same group, so later calls for that
        /// group are lookups. defaultSecurityValueOverride changes how default-only controls
        /// resolve: null yields the role default, a value yields that value, and administrators get
        /// RW.
        /// </summary>
        public static SecurityValue GetSecurityValue(SecurityControlType controlType,
                  string securityGroupName, string securityControlName, SecurityValue? defaultSecurityValueOverride)
        {
            // Maps control id to stored int for the current user-client. Entries filled from
            // defaults for controls other than the requested one hold SetToDefault sentinels, so a
            // later caller's override can still apply to them.
            Dictionary<long, int> securityValueByIdList = new Dictionary<long, int>();
            string key = string.Empty;
            // Set only when the dictionary came from the request's Items; the finally block then
            // skips writing that slot back.
            bool securityValueListRetrieveFromCache = false;
            try
            {
                //we shouldnt get this param to this method, we should remove the [xxx] on the param before it goes in.
                if (securityControlName.Contains("[") && securityControlName.Contains("]"))
                {
                    // Removes the first bracketed part, e.g. "btnSave[2]" gives start 7 and end 9,
                    // so "[2]" is cut and "btnSave" remains; Replace also removes any repeat of
                    // that exact text.
                    int start = securityControlName.IndexOf("[");
                    int end = securityControlName.IndexOf("]");
                    securityControlName = securityControlName.Replace(securityControlName.Substring(start, end - start + 1), "");
                }

                // Normalised before both the id lookup and the group load, so both spellings of
                // the consignment path resolve to the same controls.
                securityGroupName = CheckSecurityGroupName(securityGroupName);
                UserSecurityDto userSecurityDto = UserSecurityDto.GetCurrentUser();

                // May insert a new control row when the name is unknown to the group and return
                // its id, or 0 if that insert fails.
                long idSecurityControl = GetIdSecurityControl(controlType, securityGroupName, securityControlName);

                long idUserClientToCheck = userSecurityDto.IdUserClient;

                // The key is the logged-in user-client id even while impersonating. Impersonated
                // results are kept out of the shared cache below, but they still land in the
                // request's Items under this key.
                key = idUserClientToCheck.ToString();

                try
                {
                    //Check in context first
                    if (System.Web.HttpContext.Current != null)
                    {
                        // Items lives for one HTTP request, so repeated checks on a page reuse one
                        // dictionary; outside a web request HttpContext.Current is null and this
                        // step is skipped.
                        var obj = System.Web.HttpContext.Current.Items[CacheKeys.GetSecurityValue.ToString() + key];
                        if (obj != null && obj is Dictionary<long, int>)
                        {
                            securityValueByIdList = (Dictionary<long, int>)obj;
                            securityValueListRetrieveFromCache = true;
                        }
                    }
                }
                catch { }


                // The shared cache is consulted only when the request copy lacks this control, and
                // a shared hit replaces the request copy outright.
                if (securityValueByIdList.ContainsKey(idSecurityControl) == false)
                {
                    //Then in cache
                    var cachedItem = CacheGlobal.Instance.GetCachedItem(
                         CacheKeys.GetSecurityValue, key);
                    // While impersonating, the shared entry is ignored because it is keyed by the
                    // real user-client.
                    if (userSecurityDto.SecurityImpersonateEnabled == false)
                    {
                        if (cachedItem != null
                                && cachedItem is Dictionary<long, int>)
                        {
                            securityValueByIdList = (Dictionary<long, int>)cachedItem;
                        }
                    }
                }

                if (securityValueByIdList.ContainsKey(idSecurityControl))
                {
                    // The stored int is turned back into the enum before the sentinel checks.
                    var cachedSecurity = securityValueByIdList[idSecurityControl].ToEnum<SecurityValue>();
                    // A SetToDefault sentinel means the value came from a group default and not
                    // from a row, so a caller's override wins, e.g. stored SetToDefaultRO with
                    // override None returns None.
                    if (defaultSecurityValueOverride != null &&
                              (cachedSecurity == SecurityValue.SetToDefaultNone
                               || cachedSecurity == SecurityValue.SetToDefaultRO
                               || cachedSecurity == SecurityValue.SetToDefaultRW))
                    {
                        return defaultSecurityValueOverride.Value;
                    }

                    // With no override, the sentinel becomes its plain level, e.g. SetToDefaultRO
                    // returns RO; explicit values fall through unchanged.
                    if (defaultSecurityValueOverride == null)
                    {
                        switch (cachedSecurity)
                        {
                            case SecurityValue.SetToDefaultNone:
                                return SecurityValue.None;
                            case SecurityValue.SetToDefaultRO:
                                return SecurityValue.RO;
                            case SecurityValue.SetToDefaultRW:
                                return SecurityValue.RW;
                        }
                    }

                    return cachedSecurity;
                }


                // Everything below reads the database and fills the dictionary in place; the lock
                // stops concurrent builders in this process from running it at the same time.
                lock (lockGetSecurityValue)
                {

                    // Role ids come from impersonated roles or from the user-client's enabled
                    // roles, depending on SecurityImpersonateEnabled.
                    List<long> idSecurityRoleList = GetIdSecurityRoleList(userSecurityDto.IdUserClient, userSecurityDto);

                    //Get all the controls for this groupname
                    Dictionary<string, long> controlsForGroup = GetSecurityControlByGroup(controlType, securityGroupName);

                    // Only controls of the group not yet in the dictionary are loaded, so a partly
                    // filled dictionary gains just the missing ids.
                    var controlsGroupsToCheck = new List<long>();
                    foreach (string key2 in controlsForGroup.Keys)
                    {
                        if (securityValueByIdList.ContainsKey(controlsForGroup[key2]) == false)
                        {
                            controlsGroupsToCheck.Add(controlsForGroup[key2]);
                        }
                    }

                    // With no roles, or nothing missing, no value rows are read, and every missing
                    // control takes a default below.
                    if (idSecurityRoleList.Count > 0 && controlsGroupsToCheck.Count > 0)
                    {
                        // While impersonating, explicit user-client rows are read for the
                        // impersonated user-client, or for id 0 when the user has no impersonation
                        // row.
                        if (userSecurityDto.SecurityImpersonateEnabled == true)
                        {
                            //check for impersonate group
                            idUserClientToCheck = 0;
                            var qImp = new SecurityImpersonateQuery();
                            qImp.Where(qImp.IdUser == userSecurityDto.IdUser, qImp.ImpersonateIdUserClient.IsNotNull());
                            var cImp = new SecurityImpersonateCollection();
                            cImp.Load(qImp);
                            if (cImp.Count > 0)
                            {
                                var idImpersonateClientUser = cImp[0].ImpersonateIdUserClient;
                                idUserClientToCheck = idImpersonateClientUser.GetValueOrDefault(0);
                            }
                        }
                       

                        var securityValues = new SecurityValueCollection();
                        var securityValueQuery = new SecurityValueQuery();
                        securityValueQuery.ReadOnlyForceDb();
                        // Loads enabled rows for the missing controls that belong either to the
                        // user-client being checked or to any of the roles.
                        securityValueQuery.Where(securityValueQuery.IdSecurityControl.In(controlsGroupsToCheck.ToArray())
                            , securityValueQuery.Or(
                                securityValueQuery.IdUserClient == idUserClientToCheck
                                , securityValueQuery.IdSecurityRole.In(idSecurityRoleList.ToArray()))
                            , securityValueQuery.SecurityValueEnabled == true);

                        securityValues.Load(securityValueQuery);
                        var controlsGroupsRetrieved = new List<long>();
                        // Precedence is set here whatever order the rows arrive in. A user-client
                        // row replaces what is there and marks the control, and role rows for that
                        // control after it are skipped. Role rows before it keep the lowest int.
                        // For example, role rows 2 then 1 and a user row 3 for one control leave
                        // 3; role rows 2 and 1 alone leave 1.
                        foreach (var securityValuex in securityValues)
                        {
                            if (securityValueByIdList.ContainsKey(securityValuex.IdSecurityControl.GetValueOrDefault(0)) == false)
                            {
                                securityValueByIdList.Add(securityValuex.IdSecurityControl.GetValueOrDefault(0), securityValuex.SecurityValue);
                            }

                            //pre check if default values are being set, security by role is always overridable.
                            if (securityValuex.IdSecurityRole != null
                                && controlsGroupsRetrieved.Contains(securityValuex.IdSecurityControl.GetValueOrDefault(0)) == false)
                            {
                                //check if there is a settings
                                if (securityValueByIdList.ContainsKey(securityValuex.IdSecurityControl.GetValueOrDefault(0)))
                                {
                                    //if the new setting is lesser, it will be the setting that will be used
                                    if (securityValuex.SecurityValue < securityValueByIdList[securityValuex.IdSecurityControl.GetValueOrDefault(0)])
                                    {
                                        securityValueByIdList[securityValuex.IdSecurityControl.GetValueOrDefault(0)] = securityValuex.SecurityValue;
                                    }
                                }
                            }
                            else if (securityValuex.IdUserClient != null)
                            {
                                controlsGroupsRetrieved.Add(securityValuex.IdSecurityControl.GetValueOrDefault(0));
                                securityValueByIdList[securityValuex.IdSecurityControl.GetValueOrDefault(0)] = securityValuex.SecurityValue;
                            }
                        }
                    }
                    // Administrators get RW for each control loaded in this pass, except for Form
                    // controls or while impersonating.
                    bool isClientAdministrator = false;
                    SecurityValue defaultSecurityValueForAllControlsInControlGroup = SecurityValue.None;


                    if (controlType != SecurityControlType.Form)
                    {
                        if (userSecurityDto.SecurityImpersonateEnabled == false)
                        {
                            // A user counts as administrator through the SuperAdmin role in the
                            // user's client, a link to Consts.SystemIdClient, or a link to
                            // Consts.FdiIdClient when that id is also the user's third-party
                            // charge client.
                            if (UserInSuperAdminGroup(userSecurityDto.IdClient, idUserClientToCheck)
                                || userSecurityDto.IsUserLinkedToClient(Consts.SystemIdClient)
                                || (userSecurityDto.ClientDortaNixCharge3rdPartyIdClient == Consts.FdiIdClient && userSecurityDto.IsUserLinkedToClient(Consts.FdiIdClient)))
                            {
                                defaultSecurityValueOverride = SecurityValue.RW;
                                isClientAdministrator = true;
                            }
                        }
                    }

                    // MainMenu controls take the menu default, which can fall back to the general
                    // role default; all other types take the general default. Both are None when
                    // the role list is empty.
                    if (controlType == SecurityControlType.MainMenu)
                    {
                        defaultSecurityValueForAllControlsInControlGroup = GetDefaultSecurityValueMenu(idSecurityRoleList);
                    }
                    else
                    {
                        defaultSecurityValueForAllControlsInControlGroup = GetDefaultSecurityValue(idSecurityRoleList);
                    }

                    foreach (long idSecurityControlLoop in controlsGroupsToCheck)
                    {
                        SecurityValue default2 = defaultSecurityValueForAllControlsInControlGroup;

                        //if it is further processing for the selected setting
                        if (idSecurityControlLoop != idSecurityControl && isClientAdministrator == false)
                        {
                            // Levels other than None, RO and RW are stored as they are.
                            switch (defaultSecurityValueForAllControlsInControlGroup)
                            {
                                case SecurityValue.None:
                                    default2 = SecurityValue.SetToDefaultNone;
                                    break;
                                case SecurityValue.RO:
                                    default2 = SecurityValue.SetToDefaultRO;
                                    break;
                                case SecurityValue.RW:
                                    default2 = SecurityValue.SetToDefaultRW;
                                    break;
                            }
                        }
                        else
                        {
                            //we used only defaults to populate the form control.
                            if (defaultSecurityValueOverride != null)
                            {
                                default2 = defaultSecurityValueOverride.Value;
                            }
                        }

                        // Existing entries from value rows are kept, except for administrators,
                        // whose RW override replaces them.
                        if (securityValueByIdList.ContainsKey(idSecurityControlLoop) == false)
                        {
                            securityValueByIdList.Add(idSecurityControlLoop, default2.ToInt());
                        }
                        else
                        {
                            if (isClientAdministrator)
                            {
                                securityValueByIdList[idSecurityControlLoop] = default2.ToInt();
                            }
                        }
                    }

                    //MenuModel if its is wrong secuitey settings
                    if (securityValueByIdList.ContainsKey(idSecurityControl) == false)
                    {
                        // Covers a requested id that is not among the group's controls as loaded,
                        // such as 0 after a failed insert or a control just created while the
                        // group list came from a cache; it gets the override, or else the group
                        // default.
                        if (defaultSecurityValueOverride != null)
                        {
                            securityValueByIdList.Add(idSecurityControl, defaultSecurityValueOverride.Value.ToInt());

                        }
                        else
                        {
                            securityValueByIdList.Add(idSecurityControl, defaultSecurityValueForAllControlsInControlGroup.ToInt());
                        }
                    }

                }

                // Impersonated dictionaries stay out of the shared cache, so the real
                // user-client's entry is not overwritten with another user-client's values.
                if (userSecurityDto.SecurityImpersonateEnabled == false)
                {
                    CacheGlobal.Instance.AddToCache(CacheKeys.GetSecurityValue, securityValueByIdList, 600, key);
                }
                if (securityValueByIdList.ContainsKey(idSecurityControl))
                {
                    return securityValueByIdList[idSecurityControl].ToEnum<SecurityValue>();
                }

                return SecurityValue.None;
            }
            finally
            {
                //cache it
                try
                {
                    // Runs on every exit, early returns included, so the dictionary that was
                    // built, or taken from the shared cache, is stored in Items for the rest of
                    // the request; an empty key means the user lookup failed first and nothing is
                    // stored.
                    if (securityValueListRetrieveFromCache == false)//only cache if it is from db
                    {
                        if (System.Web.HttpContext.Current != null && key != string.Empty)
                        {
                            System.Web.HttpContext.Current.Items[CacheKeys.GetSecurityValue.ToString() + key] = securityValueByIdList;
                        }
                    }
                }
                catch { }
            }

        }

        /// <summary>
        /// Returns the lowest stored default among the enabled roles in the list, cached per sorted
        /// role set; an empty list returns None without touching the cache.
        /// </summary>
        public static SecurityValue GetDefaultSecurityValue(List<long> idSecurityRoles)
        {
            if (idSecurityRoles.Count <= 0)
            {
                return SecurityValue.None;
            }
            //this is put it to make sure the role will always return the same result
            idSecurityRoles.Sort(delegate (long x, long y) { return x.CompareTo(y); });

            // The key is each id followed by an underscore, e.g. roles [7, 3] sort to [3, 7] and
            // give "3_7_"; sorting in place also reorders the caller's list.
            string key = string.Empty;
            foreach (long id in idSecurityRoles)
            {
                key += id.ToString() + "_";
            }

            var cachedItem = CacheGlobal.Instance.GetCachedItem(
                  CacheKeys.GetDefaultSecurityValue, key);
            if (cachedItem != null
                    && cachedItem is int)
            {
                return ((int)cachedItem).ToEnum<SecurityValue>();
            }

            var query = new SecurityRoleQuery();
            query.ReadOnlyForceDb();
            query.Where(query.IdSecurityRole.In(idSecurityRoles.ToArray()), query.SecurityRoleEnabled == true);
            // Ascending order puts the lowest int first, so the first row holds the minimum.
            query.OrderBy(query.SecurityRoleDefaultSecurityValue.Ascending);
            var collection = new SecurityRoleCollection();
            collection.Load(query);
            SecurityValue cachedSecurityValue = SecurityValue.None;
            // If none of the roles is enabled, the result stays None, and that is cached too.
            if (collection.Count > 0)
            {
                cachedSecurityValue = collection[0].SecurityRoleDefaultSecurityValue.ToEnum<SecurityValue>();
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetDefaultSecurityValue, cachedSecurityValue.ToInt(), 90, key);
            return cachedSecurityValue;
        }

        /// <summary>
        /// True when the user-client holds an enabled link to an enabled role named SuperAdmin in
        /// the given client; the answer, false included, is cached under "idClient_idUserClient".
        /// </summary>
        public static bool UserInSuperAdminGroup(long idClient, long idUserClient)
        {
            string key = string.Format("{0}_{1}", idClient, idUserClient);
            var cachedItem = CacheGlobal.Instance.GetCachedItem(
                CacheKeys.UserInSuperAdminGroup, key);
            if (cachedItem != null
                   && cachedItem is bool)
            {
                return (bool)cachedItem;
            }


            // qs1 is not run on its own; it feeds the IN filter of qs2, whose record count gives
            // the answer.
            var qs1 = new SecurityRoleQuery("qs1");
            qs1.ReadOnlyForceDb();
            qs1.Select(qs1.IdSecurityRole);
            qs1.Where(qs1.IdClient == idClient, qs1.SecurityRoleName == SystemSecurityRoles.SuperAdmin.ToString(),
                    qs1.SecurityRoleEnabled == true);


            var qs2 = new UserClientRoleQuery("qs2");
            qs2.ReadOnlyForceDb();
            qs2.Where(qs2.IdSecurityRole.In(qs1), qs2.IdUserClient == idUserClient, qs2.UserClientRoleStatus == UserClientRoleStatus.Enabled.ToInt());


            bool result = (qs2.GetRecordCount() > 0);
            CacheGlobal.Instance.AddToCache(CacheKeys.UserInSuperAdminGroup, result, 90, key);
            return result;
        }


        /// <summary>
        /// Works like GetDefaultSecurityValue, but orders by the menu default, and for the chosen
        /// role falls back to its general default when the menu value is null.
        /// </summary>
        public static SecurityValue GetDefaultSecurityValueMenu(List<long> idSecurityRoles)
        {
            if (idSecurityRoles.Count <= 0)
            {
                return SecurityValue.None;
            }
            //this is put it to make sure the role will always return the same result
            idSecurityRoles.Sort(delegate (long x, long y) { return x.CompareTo(y); });

            string key = string.Empty;
            foreach (long id in idSecurityRoles)
            {
                key += id.ToString() + "_";
            }

            var cachedItem = CacheGlobal.Instance.GetCachedItem(
                   CacheKeys.GetDefaultSecurityValueMenu, key);
            if (cachedItem != null
                    && cachedItem is int)
            {
                return ((int)cachedItem).ToEnum<SecurityValue>();
            }

            var query = new SecurityRoleQuery();
            query.ReadOnlyForceDb();
            query.Where(query.IdSecurityRole.In(idSecurityRoles.ToArray()), query.SecurityRoleEnabled == true);
            query.OrderBy(query.SecurityRowDefaultMenuSecurityValue.Ascending);
            var collection = new SecurityRoleCollection();
            collection.Load(query);
            var cachedSecurityValue = SecurityValue.None;
            if (collection.Count > 0)
            {
                // Only the first row after ordering is read; if its menu default is null, its
                // general default is used instead, e.g. menu null and general 2 gives 2 through
                // ToEnum.
                cachedSecurityValue = collection[0].SecurityRowDefaultMenuSecurityValue.GetValueOrDefault(collection[0].SecurityRoleDefaultSecurityValue).ToEnum<SecurityValue>();
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetDefaultSecurityValueMenu, cachedSecurityValue.ToInt(), 30, key);
            return cachedSecurityValue;
        }

        /// <summary>
        /// Builds the role ids used by GetSecurityValue. While impersonating, they are the user's
        /// impersonated roles that are enabled roles of the user's client, read fresh each time.
        /// Otherwise they are the user-client's enabled links to enabled roles, cached by
        /// user-client id.
        /// </summary>
        public static List<long> GetIdSecurityRoleList(long idUserClient, UserSecurityDto userSecurityDto)
        {
            var idSecurityRoleList = new List<long>();

            if (userSecurityDto.SecurityImpersonateEnabled)
            {
                var getsec = new SecurityRoleQuery("q4");
                getsec.ReadOnlyForceDb();
                getsec.Select(getsec.IdSecurityRole);
                getsec.Where(getsec.IdClient == userSecurityDto.IdClient, getsec.SecurityRoleEnabled == true);
                SecurityImpersonateCollection ci = new SecurityImpersonateCollection();
                SecurityImpersonateQuery qi = new SecurityImpersonateQuery("q2");
                qi.ReadOnlyForceDb();
                // getsec acts as a subquery, so only impersonation rows whose role is an enabled
                // role of this client are loaded.
                qi.Where(qi.IdUser == userSecurityDto.IdUser
               , qi.ImpersonateIdSecurityRole.IsNotNull(), qi.ImpersonateIdSecurityRole.In(getsec));
                ci.Load(qi);
                foreach (var item in ci)
                {
                    if (item.ImpersonateIdSecurityRole.HasValue)
                    {
                        idSecurityRoleList.Add(item.ImpersonateIdSecurityRole.Value);
                    }
                }
                return idSecurityRoleList;
            }

            var key = idUserClient.ToString();

            var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdSecurityRoleList, key);
            if (cachedItem != null
                   && cachedItem is List<long>)
            {
                return (List<long>)cachedItem;
            }

            // Links are read in id order and duplicates are dropped, so the list keeps first-seen
            // order.
            var collection = new UserClientRoleCollection();
            var query = new UserClientRoleQuery();
            query.ReadOnlyForceDb();
            query.Where(query.IdUserClient == idUserClient, query.UserClientRoleStatus == UserClientRoleStatus.Enabled.ToInt());
            query.OrderBy(query.IdUserClientRole.Ascending);
            collection.Load(query);

            foreach (var write in collection)
            {
                if (write.IdSecurityRole != null)
                {
                    // The linked role's enabled flag is checked through
                    // UpToSecurityRoleByIdSecurityRole, so links to disabled roles are left out.
                    if (idSecurityRoleList.Contains(write.IdSecurityRole.GetValueOrDefault(0)) == false
                        && write.UpToSecurityRoleByIdSecurityRole.SecurityRoleEnabled == true)
                    {
                        idSecurityRoleList.Add(write.IdSecurityRole.GetValueOrDefault(0));
                    }
                }
            }
            // An empty list is cached as well; ClearSecurityCacheIdUserClient removes this entry.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetIdSecurityRoleList, idSecurityRoleList, 600, key);


            return idSecurityRoleList;
        }



        /// <summary>
        /// Maps a control name in a group to its id, inserting a new SecurityControl row when the
        /// group has no such name; returns 0 if the insert throws.
        /// </summary>
        public static long GetIdSecurityControl(SecurityControlType controlType,
                 string securityGroupName, string securityControlName)
        {
            securityGroupName = CheckSecurityGroupName(securityGroupName);
            Dictionary<string, long> controlsForGroup = GetSecurityControlByGroup(controlType, securityGroupName);
            // Names in the group dictionary already have any bracket suffix cut, so a bracketed
            // name matches only when passed without it.
            if (controlsForGroup.ContainsKey(securityControlName))
            {
                return controlsForGroup[securityControlName];
            }

            try
            {
                // Everything from the first [ is dropped before saving, e.g. "grid[3]" is stored
                // as "grid".
                if (securityControlName.Contains("[") && securityControlName.Contains("]"))
                {
                    securityControlName = securityControlName.Substring(0, securityControlName.IndexOf("["));
                }

                var newControl = new SecurityControl();
                newControl.SecurityControlName = securityControlName;
                newControl.SecurityControlType = controlType.ToInt();
                newControl.SecurityControlGroupName = securityGroupName;
                newControl.Save();

                //clear ccache
                string key = controlType.ToInt().ToString() + "_" + securityGroupName;
                // The group's shared cache entry is dropped so the next load sees the new control;
                // a copy already in the current request's Items is not touched.
                CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetSecurityControlByGroup, key);

                return newControl.IdSecurityControl;
            }
            catch
            { }

            return 0;
        }

        /// <summary>
        /// Loads one control by id, cached under its id as text; a missing id returns null and is
        /// not cached.
        /// </summary>
        public static SecurityControl GetSecurityControl(long idSecurityControl)
        {

            var cachedItem = CacheGlobal.Instance.GetCachedItem(
                  CacheKeys.GetSecurityControl, idSecurityControl.ToString());
            if (cachedItem != null
                   && cachedItem is SecurityControl)
            {
                return cachedItem as SecurityControl;
            }

            var x = new SecurityControl();
            if (x.LoadByPrimaryKey(idSecurityControl))
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.GetSecurityControl, x, 600, idSecurityControl.ToString());
                return x;
            }

            return null;
        }
        /// <summary>
        /// Returns name-to-id for all controls of one type and group, looking in request Items,
        /// then the shared cache, then the database. The key joins the type's int and the group,
        /// e.g. a type whose ToInt is 1 and group MenuModel give "1_MenuModel".
        /// </summary>
        public static Dictionary<string, long> GetSecurityControlByGroup(SecurityControlType controlType, string securityGroupName)
        {
            Dictionary<string, long> list = new Dictionary<string, long>();

            int t = controlType.ToInt();
            string key = t.ToString() + "_" + securityGroupName;

            try
            {
                //Check in context first
                if (System.Web.HttpContext.Current != null)
                {
                    var obj = System.Web.HttpContext.Current.Items[CacheKeys.GetSecurityControlByGroup.ToString() + key];
                    if (obj != null && obj is Dictionary<string, long>)
                    {
                        return (Dictionary<string, long>)obj;
                    }
                }
            }
            catch { }

            var cachedItem = CacheGlobal.Instance.GetCachedItem(
                CacheKeys.GetSecurityControlByGroup, key);
            // A shared-cache hit is also copied into Items, so later calls in the same request
            // stop at the first step.
            if (cachedItem != null && cachedItem is Dictionary<string, long>)
            {
                try
                {
                    if (System.Web.HttpContext.Current != null && key != string.Empty)
                    {
                        System.Web.HttpContext.Current.Items[CacheKeys.GetSecurityControlByGroup.ToString() + key] = (Dictionary<string, long>)cachedItem;
                    }
                }
                catch { }
                return (Dictionary<string, long>)cachedItem;
            }

            var collection = new SecurityControlCollection();
            var query = new SecurityControlQuery();
            query.ReadOnlyForceDb();
            query.Where(query.SecurityControlType == controlType.ToInt(), query.SecurityControlGroupName == securityGroupName);
            collection.Load(query);


            // Bracket suffixes are cut, so "grid[1]" and "grid[2]" both become "grid"; the first
            // row loaded for a name wins and later ones are dropped.
            foreach (var item in collection)
            {
                string controlName = item.SecurityControlName;
                if (controlName.Contains("[") && controlName.Contains("]"))
                {
                    controlName = controlName.Substring(0, controlName.IndexOf("["));
                }
                if (list.ContainsKey(controlName) == false)
                {
                    list.Add(controlName, item.IdSecurityControl);
                }
            }


            // A database load is cached in the shared cache only; it reaches Items on the next
            // call, through the branch above.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetSecurityControlByGroup, list, 600, key);
            return list;
        }
    }

}
