/*
 * Builds and caches a per-user security context: identity, authentication state, time zone,
 * culture, and the set of client accounts the user may act for. Instance first looks for a cached
 * object by user name. On a miss it loads the AspNetUsers row and the matching User row, creating
 * the User row if there is none. PopulateUserSecurityDto then fills the object from the user's
 * active client links, plus clients reached through a system-client link or billed through a
 * linked client. Most per-client properties read IdClientLinkedLookup under the selected IdClient
 * and fall back to defaults when that client is not linked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using BusinessObjects;
using DortaNix.Common.Enumerator;
using System.Web;
using System.Xml.Serialization;
using DortaNix.Common.Dto;
using System.Globalization;
using EntitySpaces.Interfaces;
using DortaNix.Common.DataAssistance;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Marked serializable so the object can be stored and passed as a whole; only the static
    /// Instance methods can create one, because the constructor is private.
    /// </summary>
    [Serializable()]
    public class UserSecurityDto : IUserSecurityDto
    {
        /// <summary>
        /// Static and shared by every caller in the process. Instance sets it whenever it builds a
        /// new object (not on a cache hit), and GetCurrentUser returns it in services mode, where
        /// it is null until Instance has built an object at least once.
        /// </summary>
        private static UserSecurityDto currentUser = null;

        /// <summary>
        /// Once set by Instance(username, true) it stays true for the process, and every later
        /// Instance call is forced to the system user name.
        /// </summary>
        private static bool IsServicesApplication = false;

        private bool isAuthenticated = true;

        /// <summary>
        /// Holds the value computed by UserIdentifier; an empty string means it has not been
        /// computed yet.
        /// </summary>
        private string identifier = string.Empty;

        #region Constructors

        /// <summary>
        /// Defaults describe a cancelled, unauthenticated user with no selected client and no
        /// links. PopulateUserSecurityDto overwrites them, but returns early for cancelled users,
        /// so those users keep the default time zone, culture and client 0.
        /// </summary>
        private UserSecurityDto()
        {
            this.UserIdAspTable = string.Empty;
            this.LoginName = string.Empty;
            this.FirstName = string.Empty;
            this.LastName = string.Empty;
            this.EmailAddress = string.Empty;
            this.Phone = string.Empty;
            this.IsAuthenticated = false;
            this.IdClientLinked = new List<UserClientObj>();
            this.IdClientLinkedLookup = new Dictionary<long, UserClientObj>();
            this.IdClient = 0;
            this.IdUser = 0;
            this.Status = UserStatus.Cancelled;
            this.UserTimeZone = TimeZoneInfo.FindSystemTimeZoneById("AUS Eastern Standard Time");
            this.Culture = new CultureInfo("en-AU");
            // Start of the current UTC day; replaced with the user's own midnight once a client is
            // chosen.
            this.MidnightInUtc = DateTime.UtcNow.Date;
            IsSystemRootAccount = false;
            IsSystemRootDortaNixAccount = false;
            TwoFactorAuthenticationEnabled = false;
            GoogleTwoFactorEnabled = false;
            TwoFactorAuthenticationRequired = false;
            UserForcedArchivedDatabase = 0;
            PlivoSipEndpoint = string.Empty;
            DuoUserName = string.Empty;
            ForcePwdReset = false;
        }

        #endregion

        public bool IsSystemRootAccount { get; set; }

        public bool IsSystemRootDortaNixAccount { get; set; }

        /// <summary>
        /// True for any user not linked to the system client. System-linked users get true only
        /// when their lower-cased login name contains one of two fixed substrings.
        /// </summary>
        public bool ShowDortanixInvoices
        {
            get
            {
                if ( ! this.IsLinkedSystemAccount) return true;
                if (this.LoginName.ToLower().Contains("alexj") || this.LoginName.ToLower().Contains("samr")) return true;
                return false;
            }
        }

        /// <summary>
        /// Depends only on whether the system client id is a key in IdClientLinkedLookup, so it is
        /// false until PopulateUserSecurityDto has run.
        /// </summary>
        public bool IsLinkedSystemAccount => IsUserLinkedToClient(Consts.SystemIdClient);


        #region Public Properties

        public string UserIdAspTable { get; set; }

        /// <summary>
        /// The display name for this user
        /// </summary>
        public string DisplayName
        {
            // Recomputed through UserHelper on every read from the current first and last name,
            // with an empty third argument.
            get
            {
                UserHelper th = new UserHelper();
                return th.FormatDisplayName(this.FirstName, this.LastName, "");
            }
        }

        public string LoginName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public int UserForcedArchivedDatabase { get; set; }

        public string EmailAddress { get; set; }

        public string Phone { get; set; }

        public bool IsAuthenticated
        {
            // Always false for the system user name, whatever the stored flag says, so objects
            // built for the system user never report as authenticated.
            get { return isAuthenticated && this.LoginName != Consts.SystemUserName; }
            set { isAuthenticated = value; }
        }

        public UserStatus Status { get; set; }

        public TimeZoneInfo UserTimeZone { get; set; }

        public CultureInfo Culture { get; set; }

        public DateTime MidnightInUtc { get; set; }

        /// <summary>
        /// A new object on every read, holding whatever Culture and UserTimeZone are set at that
        /// moment.
        /// </summary>
        public TimeCultureDto TimeCulture => new TimeCultureDto
                                               {
                                                   Culture   = this.Culture,
                                                   UserTimeZone = this.UserTimeZone
                                               };

        public long IdClient { get; set; }

        public string CompanyName
        {
            // Looks up the name of the selected IdClient through ClientHelper on every read;
            // nothing is cached.
            get
            {
                ClientHelper th = new ClientHelper();
                return th.GetClientName(this.IdClient);
            }
        }


        /// <summary>
        /// User safe to link to DortaNix for login. Used from client side.
        /// </summary>
        public string UserIdentifier
        {
            get
            {
                // Computed on the first read from the login name plus today's date, then kept for
                // the object's lifetime. Later reads return the same value even after the date
                // changes.
                if (this.identifier == string.Empty)
                   this.identifier = HelperMethods.CalcCrc32(this.LoginName + DateTime.Today.ToString("ddMMyyy")); 

                return this.identifier;
            }
        }

        public long IdUser { get; set; }

        public bool ForcePwdReset { get; set; }


        /// <summary>
        /// Backing flag for the setter of TwoFactorAuthenticationEnabled; not exposed on its own.
        /// </summary>
        private bool GoogleTwoFactorEnabled { get; set; }


        public bool TwoFactorAuthenticationEnabled
        {
            // The getter also returns true when DuoUserName differs from string.Empty, and the
            // setter only changes the flag. For example, with DuoUserName "x", setting the
            // property to false still reads back as true.
            get { return GoogleTwoFactorEnabled || DuoUserName != string.Empty; }
            set { GoogleTwoFactorEnabled = value; }
        }

        public bool TwoFactorAuthenticationRequired { get; set; }

        public string DuoUserName { get; set; }


        public string PlivoSipEndpoint { get; set; }

        public bool ClientBelongsToaDortaNixBroker
        {
            // Positive third-party charge client id of the selected client; yields false when the
            // selected client is not linked, because that property falls back to 0.
            get { return this.ClientDortaNixCharge3rdPartyIdClient > 0; }
        }

        public bool IsUserMenuMinified
        {
            get
            {
                // Read through UserHelper for IdUser on every access.
                return UserHelper.UserMenuIsMinified(this.IdUser);
            }
        }

        /// <summary>
        /// Ordered in the order PopulateUserSecurityDto added entries; entry 0 becomes the selected
        /// client when the stored last client is not valid.
        /// </summary>
        public List<UserClientObj> IdClientLinked { get; set; }

        /// <summary>
        /// Keyed by client id; when two entries share an id, the first one added is the one kept.
        /// </summary>
        public Dictionary<long, UserClientObj> IdClientLinkedLookup { get; set; }

        public ClientSetupSettingsDto ClientSetupSettings
        {
            get
            {
                // Never returns null: an unlinked client or a linked entry with null settings both
                // give a fresh default object. This matters because entries added for charged
                // clients store the deserialized settings without a null check.
                if (this.IdClientLinkedLookup.ContainsKey(this.IdClient))
                {
                    var idClient = this.IdClientLinkedLookup[this.IdClient];
                    if (idClient.ClientSetupSettings == null) return new ClientSetupSettingsDto();
                    return idClient.ClientSetupSettings;
                }

                return new ClientSetupSettingsDto();
            }
        }

        /// <summary>
        /// Returns the linked entry's own list, so changes to it affect the cached object; an
        /// unlinked client gets a new empty list each time.
        /// </summary>
        public List<long> LimitCustomerIdClient
        {
            get
            {
                if (this.IdClientLinkedLookup.ContainsKey(this.IdClient))
                    return this.IdClientLinkedLookup[this.IdClient].LimitCustomerIdClient;
                return new List<long>();
            }
        }

        public int ClientBelongsToDatabaseGroup
        {
            // Three fallbacks in order: the linked entry's group, then a ClientHelper lookup when
            // IdClient is positive, then group 1 when IdClient is 0 or negative.
            get
            {
                if (this.IdClientLinkedLookup.ContainsKey(this.IdClient))
                    return this.IdClientLinkedLookup[this.IdClient].ClientBelongsToDatabaseGroup;

                if (this.IdClient > 0) return ClientHelper.GetClientAssignedDatabaseGroup(IdClient).ToInt();

                return 1;
            }
        }

        /// <summary>
        /// 0 when the selected client is not linked; ClientBelongsToaDortaNixBroker relies on this.
        /// </summary>
        public long ClientDortaNixCharge3rdPartyIdClient
        {
            get
            {
                if (this.IdClientLinkedLookup.ContainsKey(this.IdClient))
                    return this.IdClientLinkedLookup[this.IdClient].ClientDortaNixCharge3rdPartyIdClient;
                return 0;
            }
        }

        public List<long> LimitAgentIdClient
        {
            get
            {
                if (this.IdClientLinkedLookup.ContainsKey(this.IdClient))
                    return this.IdClientLinkedLookup[this.IdClient].LimitAgentIdClient;
                return new List<long>();
            }
        }

        /// <summary>
        /// 0 when the selected client is not linked.
        /// </summary>
        public long IdUserClient
        {
            get
            {
                if (this.IdClientLinkedLookup.ContainsKey(this.IdClient))
                    return this.IdClientLinkedLookup[this.IdClient].IdUserClient;
                return 0;
            }
        }


        /// <summary>
        /// Constant false; nothing in this class changes it.
        /// </summary>
        public bool ShowCornerHelperReminder
        {
            get { return false; }
        }


        /// <summary>
        /// An unlinked or unselected client reports Trial, the same default used when a client row
        /// has no status.
        /// </summary>
        public ClientSystemStatus ClientStatus
        {
            get
            {
                if (this.IdClientLinkedLookup.ContainsKey(this.IdClient))
                    return this.IdClientLinkedLookup[this.IdClient].ClientStatus;
                return ClientSystemStatus.Trial;
            }
        }

        /// <summary>
        /// -1 when the selected client is not linked; linked entries also hold -1 when the client
        /// row has no suspend day count.
        /// </summary>
        public int DaysUntilSuspention
        {
            get
            {
                if (this.IdClientLinkedLookup.ContainsKey(this.IdClient))
                    return this.IdClientLinkedLookup[this.IdClient].DaysUntilSuspention;
                return -1;
            }
        }

        /// <summary>
        /// -1 when the selected client is not linked; linked entries get a computed value only for
        /// trial clients that have an end date.
        /// </summary>
        public int DaysUntilTrialExpires
        {
            get
            {
                if (this.IdClientLinkedLookup.ContainsKey(this.IdClient))
                    return this.IdClientLinkedLookup[this.IdClient].DaysUntilTrialExpires;
                return -1;
            }
        }


        /// <summary>
        /// Requires the selected client's super-admin flag (through AllowSecuritySettingMode) and
        /// that link's impersonate flag; either one being false gives false.
        /// </summary>
        public bool SecurityImpersonateEnabled
        {
            get
            {
                if ( ! AllowSecuritySettingMode) return false;
                return this.IdClientLinkedLookup.ContainsKey(this.IdClient) &&
                       this.IdClientLinkedLookup[this.IdClient].SecurityImpersonateEnable;
            }
        }


        /// <summary>
        /// True exactly when idClient is a key in IdClientLinkedLookup, so clients added through
        /// the system link or charge relations count as linked too.
        /// </summary>
        public bool IsUserLinkedToClient(long idClient)
        {
            if (this.IdClientLinkedLookup.ContainsKey(idClient))
            {
                return true;
            }

            return false;
        }


        public bool SecuritySettingMode
        {
            get
            {
                return this.IdClientLinkedLookup.ContainsKey(this.IdClient) &&
                       this.IdClientLinkedLookup[this.IdClient].SecuritySettingMode;
            }
        }

        /// <summary>
        /// Limited to system-linked users; the user setting is read through UserSettingsHelper on
        /// every access.
        /// </summary>
        public bool ProductTourModeManagement
        {
            get
            {
                return 
                    IsUserLinkedToClient(Consts.SystemIdClient) && 
                       UserSettingsHelper.GetBool(this.IdUser, UserSettingsNames.IsInProductTourModeManagement);
            }
        }

        public bool IsClientDirectUser
        {
             get  
             {
                // Reads the AllowSecuritySettingMode stored on the link, which
                // PopulateUserSecurityDto sets from the super-admin group check for that client
                // and user-client.
                return this.IdClientLinkedLookup.ContainsKey(this.IdClient) &&
                      this.IdClientLinkedLookup[this.IdClient].AllowSecuritySettingMode;
             }
        }

        public bool AllowSecuritySettingMode
        {
            get
            {
                // Only an alias of IsClientDirectUser; SecurityImpersonateEnabled depends on it.
                return this.IsClientDirectUser;
            }
        }


        #endregion

        #region Public Static Methods

        /// <summary>
        /// In services mode this is always true. Otherwise it is true only when the current HTTP
        /// request's Items holds a UserSecurityDto with a positive IdUser; outside a request it is
        /// false.
        /// </summary>
        public static bool IsCurrentUserAvailable
        {
            get
            {
                if (IsServicesApplication) return true;

                // The key gets the "x-BC-" prefix only inside a request; outside one the name is
                // not used.
                var name = CacheKeys.UserSecurityDto.ToString();
                object obj = null;
                if (HttpContext.Current != null)
                {
                    name = "x-BC-" + name;
                    obj = HttpContext.Current.Items[name]; 
                }

                if (obj != null && obj is UserSecurityDto && ((UserSecurityDto)obj).IdUser > 0) return true;

                return false;
            }
        }


        /// <summary>
        /// Outside services mode it uses the same request-Items lookup as IsCurrentUserAvailable.
        /// When that finds no usable object, it falls back to the cached or newly loaded system
        /// user rather than returning null.
        /// </summary>
        public static UserSecurityDto GetCurrentUser()
        {
            if (IsServicesApplication)
                return currentUser;

            var name = CacheKeys.UserSecurityDto.ToString();
            object obj = null;
            if (HttpContext.Current != null)
            {
                name = "x-BC-" + name;
                obj = HttpContext.Current.Items[name];
            }

            if (obj != null && obj is UserSecurityDto && ((UserSecurityDto)obj).IdUser > 0)
                return (obj as UserSecurityDto);

            return Instance(Consts.SystemUserName);
        }


        /// <summary>
        /// A null or empty name is treated as the system user name, so callers always get an object
        /// back.
        /// </summary>
        public static UserSecurityDto Instance(string username)
        {
            if (username == null || username == string.Empty)
                username = Consts.SystemUserName;

            return Instance(username, false);
        }

        public static UserSecurityDto Instance(string username, bool isServicesApplication)
        {
            // Either the process-wide flag or the argument switches to services mode, which always
            // loads the system user.
            if (IsServicesApplication | isServicesApplication)
            {
                username = Consts.SystemUserName;
                isServicesApplication = true;
            }

            // A cache hit returns at once, without updating currentUser or the services flag
            // below.
            UserSecurityDto userSecurityDto =
                CacheGlobal.Instance.GetCachedItem(CacheKeys.UserSecurityDto, username) as UserSecurityDto;
            if (userSecurityDto != null)
                return userSecurityDto;
            userSecurityDto = new UserSecurityDto();
            if (isServicesApplication)
                IsServicesApplication = true;
            userSecurityDto.LoginName = username;
            // Set before loading, so currentUser points at the same object that is filled below.
            currentUser = userSecurityDto;

            try
            {
                AspNetUsersCollection a = new AspNetUsersCollection();
                AspNetUsersQuery q = new AspNetUsersQuery();
                q.Where(q.UserName == userSecurityDto.LoginName);
                a.Load(q);

                // Requires exactly one identity row; zero or several leave the default,
                // unauthenticated object, which is still cached below.
                if (a.Count == 1)
                {
                    userSecurityDto.UserIdAspTable = a[0].Id;

                    UserCollection u = new UserCollection();
                    UserQuery uq = new UserQuery();
                    uq.Where(uq.IdUserAsp == userSecurityDto.UserIdAspTable);
                    u.Load(uq);

                    // A missing User row is created and then used. Two or more matching rows leave
                    // the defaults in place.
                    if (u.Count <= 0)
                    {
                        User o = CreateNewUser(userSecurityDto.UserIdAspTable);
                        if (o != null)
                            PopulateUserSecurityDto(userSecurityDto, o);
                    }
                    else if (u.Count == 1)
                        PopulateUserSecurityDto(userSecurityDto, u[0]);
                }

                // Cached under the user name for 300.0 units of the cache's duration, whether or
                // not a user was found.
                CacheGlobal.Instance.AddToCache(CacheKeys.UserSecurityDto, userSecurityDto, 300.0, username);
            }
            catch (Exception)
            {
                // Any failure while loading yields a fresh default object for the same name. It is
                // not cached, so the next call tries the load again.
                userSecurityDto = new UserSecurityDto();
                userSecurityDto.LoginName = username;
                currentUser = userSecurityDto;
            }

            return userSecurityDto;
        }

        #endregion


        #region Private Static Methods

        /// <summary>
        /// Fills dto from the User row in several steps: it collects the active client links, adds
        /// clients reached through a system link or a charge relation, chooses and persists a valid
        /// current client, and then derives time zone, culture and midnight for that client. It
        /// saves the User row when fixing the system user's client, when choosing a fallback
        /// client, and when recording last activity.
        /// </summary>
        private static void PopulateUserSecurityDto(UserSecurityDto dto, User user)
        {
            // The system user is pinned to the system client, and the row is saved only when its
            // stored last client differs.
            if (user.IdUser == Consts.SystemIdUser)
            {
                if (user.UserLastIdClient.GetValueOrDefault(0) != Consts.SystemIdClient)
                {
                    user.UserLastIdClient = Consts.SystemIdClient;
                    user.Save();
                }
            }

            dto.ForcePwdReset                 = user.UserForcePwdReset.GetValueOrDefault(false);
            dto.UserForcedArchivedDatabase    = user.UserForceArchiveDatabaseGroup.GetValueOrDefault(0);
            dto.TwoFactorAuthenticationEnabled  = user.GoogleTwoFactorEnabled.GetValueOrDefault(false);
            dto.TwoFactorAuthenticationRequired = user.GoogleTwoFactorRequired.GetValueOrDefault(false);
            dto.DuoUserName                   = user.DuoUserName;
            dto.PlivoSipEndpoint              = user.PlivoEndpoint;
            dto.IdUser            = user.IdUser;
            dto.EmailAddress      = user.UserEmailAddress;
            dto.Phone             = user.UserMobileNumber;
            dto.FirstName         = user.UserFirstName;
            dto.LastName          = user.UserLastName;
            // An unknown or missing status maps to Cancelled. Cancelled users stop here,
            // unauthenticated, with no links loaded.
            dto.Status            = user.UserStatus.ToEnum(UserStatus.Cancelled);
            if (dto.Status == UserStatus.Cancelled)
            {
                dto.IsAuthenticated =false;
                return;
            }

            dto.IdClient          = user.UserLastIdClient.GetValueOrDefault(0);
            // In a customer-installed package every user is a root account. Example: with IdClient
            // 5 and an installed package, IsSystemRootAccount is true and
            // IsSystemRootDortaNixAccount is false.
            dto.IsSystemRootAccount = dto.IdClient == Consts.SystemIdClient || (Consts.IsCustomerInstalledPackage == true);
            dto.IsSystemRootDortaNixAccount = dto.IdClient == Consts.SystemIdClient && ! ( Consts.IsCustomerInstalledPackage == true);

            UserClientCollection usrClientCollection = new UserClientCollection();
            UserClientQuery uq = new UserClientQuery();

            // Loads only links that are active or active-but-hidden and that have a client.
            uq.Where(uq.IdUser == dto.IdUser
                  , uq.Or(uq.Status == UserClientStatus.Active.ToInt(), uq.Status == UserClientStatus.ActiveSystemButHidden.ToInt())
                  , uq.IdClient.IsNotNull());

            usrClientCollection.Load(uq);

            UserClientObj systemLink = null;
            List<long> idLinkedClients = new List<long>();

            foreach (UserClient link in usrClientCollection)
            {
                if (link.IdClient.HasValue)
                {
                    // idLinkedClients keeps duplicate links to the same client out of both loops,
                    // and later decides whether the stored last client is still valid.
                    if (!idLinkedClients.Contains(link.IdClient.Value))
                    {
                        idLinkedClients.Add(link.IdClient.Value);

                        var clientToAdd = new UserClientObj();

                        // The system client's entry is kept so that the second phase can copy it
                        // onto every other client.
                        if (link.IdClient.GetValueOrDefault(0) == Consts.SystemIdClient)
                            systemLink = clientToAdd;
                        clientToAdd.IdClient                             = link.IdClient.Value;
                        clientToAdd.ClientName                          = link.UpToClientByIdClient.ClientName;
                        clientToAdd.ClientBelongsToDatabaseGroup        = link.UpToClientByIdClient.ClientBelongsToDatabaseGroup.GetValueOrDefault(1);
                        clientToAdd.ClientDortaNixCharge3rdPartyIdClient = link.UpToClientByIdClient.ClientDortaNixCharge3rdPartyIdClient.GetValueOrDefault(0);
                        clientToAdd.IdUserClient                        = link.IdUserClient;
                        clientToAdd.SecurityImpersonateEnable           = link.UserClientSecurityImpersonateEnable.GetValueOrDefault(false);
                        clientToAdd.SecuritySettingMode                 = link.UserClientSecuritySettingMode.GetValueOrDefault(false);
                        clientToAdd.ClientStatus                        = link.UpToClientByIdClient.ClientSystemStatus.GetValueOrDefault(ClientSystemStatus.Trial.ToInt()).ToEnum<ClientSystemStatus>();


                        clientToAdd.DaysUntilSuspention = link.UpToClientByIdClient.ClientDortanixSuspendDayCount.GetValueOrDefault(-1);


                        if (clientToAdd.ClientStatus == ClientSystemStatus.Trial)
                        {
                            if (link.UpToClientByIdClient.ClientDortanixTrialDateTo != null)
                            {
                                // Convert.ToInt32 rounds TotalDays to the nearest whole number,
                                // with ties going to the even number, and past dates are clamped
                                // to 0. For example, an end 2.5 days away gives 2, and an end
                                // yesterday gives -1, which becomes 0.
                                TimeSpan difference =
                                    link.UpToClientByIdClient.ClientDortanixTrialDateTo.Value.Subtract(DateTime
                                       .Today);
                                clientToAdd.DaysUntilTrialExpires = Convert.ToInt32(difference.TotalDays);
                                if (clientToAdd.DaysUntilTrialExpires < 0) clientToAdd.DaysUntilTrialExpires = 0;
                            }
                        }

                        // Settings that are missing or do not deserialize are replaced with
                        // defaults, so entries from this loop never hold null.
                        clientToAdd.ClientSetupSettings =
                            link.UpToClientByIdClient.ClientSetupSettings.Deserialize<ClientSetupSettingsDto>();
                        if (clientToAdd.ClientSetupSettings == null)
                            clientToAdd.ClientSetupSettings = new ClientSetupSettingsDto();

                        dto.IdClientLinked.Add(clientToAdd);
                        if (!dto.IdClientLinkedLookup.ContainsKey(clientToAdd.IdClient))
                            dto.IdClientLinkedLookup.Add(clientToAdd.IdClient, clientToAdd);

                        // Set after the entry is already in the list and lookup; the same object
                        // is updated, so both see the value.
                        clientToAdd.AllowSecuritySettingMode = SecurityHelper.UserInSuperAdminGroup(clientToAdd.IdClient, link.IdUserClient);

                        // Customer limits come from customer-client maps whose login map points at
                        // this user-client.
                        CustomerClientLoginMapQuery cuq = new CustomerClientLoginMapQuery("qcl");
                        CustomerClientMapQuery cq = new CustomerClientMapQuery("qclm");

                        cuq.Select(cuq.IdCustomerClientMap);
                        cuq.Where(cuq.IdUserClient == clientToAdd.IdUserClient);

                        cq.Select(cq.CustomerIdClient);
                        cq.Where(cq.IdCustomerClientMap.In(cuq));


                        CustomerClientMapCollection ccc = new CustomerClientMapCollection();
                        ccc.Load(cq);

                        if (ccc.Count > 0)
                        {
                            // With several maps, the query is rerun without cancelled ones, but
                            // only if any non-cancelled map remains. For example, three maps that
                            // are all cancelled are all kept, and a single map is never filtered
                            // by status.
                            if (ccc.Count > 1)
                            {
                                cuq = new CustomerClientLoginMapQuery("qcl");
                                cq = new CustomerClientMapQuery("qclm");

                                cuq.Select(cuq.IdCustomerClientMap);
                                cuq.Where(cuq.IdUserClient == clientToAdd.IdUserClient);

                                cq.Select(cq.CustomerIdClient);
                                cq.Where(cq.IdCustomerClientMap.In(cuq), cq.Status != CustomerClientMapStatus.Cancelled.ToInt());

                                if (cq.GetRecordCount() > 0)
                                {
                                    ccc = new CustomerClientMapCollection();
                                    ccc.Load(cq);
                                }
                            }

                            foreach (CustomerClientMap cus in ccc)
                                clientToAdd.LimitCustomerIdClient.Add(cus.CustomerIdClient.GetValueOrDefault(0));
                        }
                        else
                        {
                            // Used only when there are no explicit maps: the sales-manager
                            // customer limits apply unless the link is flagged to ignore them.
                            var limitedCustomerByMgrs = ClientHelper.GetCustomerLimitedByManager(link.IdClient.GetValueOrDefault(0), link.IdUser.GetValueOrDefault(0), ManagerType.SalesManager);
                            if (limitedCustomerByMgrs.Count > 0)
                            {
                                if (link.UserClientIgnoreSalesManagerLimits.GetValueOrDefault(false) == false)
                                {
                                    foreach (var customer in limitedCustomerByMgrs)
                                        clientToAdd.LimitCustomerIdClient.Add(customer);
                                }
                            }
                        }





                        // Agent limits come from agent-client maps through their login maps, with
                        // no status filter.
                        AgentClientLoginMapQuery caq = new AgentClientLoginMapQuery("qcl");
                        AgentClientMapQuery aq = new AgentClientMapQuery("qclm");

                        caq.Select(caq.IdAgentClientMap);
                        caq.Where(caq.IdUserClient == clientToAdd.IdUserClient);

                        aq.Select(aq.AgentIdClient);
                        aq.Where(aq.IdAgentClientMap.In(caq));


                        AgentClientMapCollection cac = new AgentClientMapCollection();
                        cac.Load(aq);

                        foreach (AgentClientMap cus in cac)
                            clientToAdd.LimitAgentIdClient.Add(cus.AgentIdClient.GetValueOrDefault(0));

                    }
                }
            }

            // Second phase: adds clients the user reaches indirectly, either every client when
            // linked to the system client, or clients charged through one of the linked clients.
            if (systemLink != null || idLinkedClients.Count > 0)
            {
                ClientQuery cq = new ClientQuery();


                // Both branches exclude card-file-only and cancelled clients. The charge filter
                // uses only client ids collected before this query, so charge chains are followed
                // one level deep.
                if (systemLink != null)
                    cq.Where(cq.ClientSystemStatus != ClientSystemStatus.CardFileOnly.ToInt(), cq.ClientSystemStatus != ClientSystemStatus.Cancelled.ToInt());
                else
                    cq.Where(cq.ClientSystemStatus != ClientSystemStatus.CardFileOnly.ToInt()
                            , cq.ClientSystemStatus != ClientSystemStatus.Cancelled.ToInt()
                            , cq.ClientDortaNixCharge3rdPartyIdClient.In(idLinkedClients.ToArray()));


                ClientCollection pc = new ClientCollection();
                pc.Load(cq);

                foreach (Client link in pc)
                {
                    if ( ! idLinkedClients.Contains(link.IdClient))
                    {
                        idLinkedClients.Add(link.IdClient);

                        var clientToAdd = new UserClientObj();

                        // The new entry starts as a Merge copy of the system link or of the
                        // charging client's entry, then its own identity, status and trial fields
                        // are overwritten below.
                        if (systemLink != null)
                            clientToAdd.Merge(systemLink, new MergeOptionsDto()); 
                        else
                            if (dto.IdClientLinkedLookup.ContainsKey(
                           link.ClientDortaNixCharge3rdPartyIdClient.GetValueOrDefault(0)))
                            clientToAdd.Merge(dto.IdClientLinkedLookup[link.ClientDortaNixCharge3rdPartyIdClient.GetValueOrDefault(0)], new MergeOptionsDto());
                        else
                            continue;


                        clientToAdd.IdClient                             = link.IdClient;
                        clientToAdd.ClientName                          = link.ClientName;
                        clientToAdd.ClientBelongsToDatabaseGroup        = link.ClientBelongsToDatabaseGroup.GetValueOrDefault(1);
                        clientToAdd.ClientDortaNixCharge3rdPartyIdClient =
                            link.ClientDortaNixCharge3rdPartyIdClient.GetValueOrDefault(0);
                        clientToAdd.ClientStatus = link.ClientSystemStatus.GetValueOrDefault(ClientSystemStatus.Trial.ToInt()).ToEnum<ClientSystemStatus>();

                        clientToAdd.DaysUntilSuspention = link.ClientDortanixSuspendDayCount.GetValueOrDefault(-1);
                        if (clientToAdd.ClientStatus == ClientSystemStatus.Trial)
                        {
                            if (link.ClientDortanixTrialDateTo != null)
                            {
                                TimeSpan difference = link.ClientDortanixTrialDateTo.Value.Subtract(DateTime.Today);
                                clientToAdd.DaysUntilTrialExpires = Convert.ToInt32(difference.TotalDays);
                                if (clientToAdd.DaysUntilTrialExpires < 0) clientToAdd.DaysUntilTrialExpires = 0;
                            }
                        }

                        // No default is substituted here; ClientSetupSettings handles a null value
                        // when it is read.
                        clientToAdd.ClientSetupSettings = link.ClientSetupSettings.Deserialize<ClientSetupSettingsDto>();

                        dto.IdClientLinked.Add(clientToAdd);
                        if (!dto.IdClientLinkedLookup.ContainsKey(clientToAdd.IdClient))
                            dto.IdClientLinkedLookup.Add(clientToAdd.IdClient, clientToAdd);

                    }
                }

                }

            // A stored last client the user can no longer reach is cleared.
            if ( ! idLinkedClients.Contains(dto.IdClient))
                dto.IdClient = 0;

            // With no valid client, the first linked entry is selected and saved as the user's
            // last client, so the next load keeps the same choice.
            if (dto.IdClient <= 0 && dto.IdClientLinked.Count > 0)
            {
                dto.IdClient = dto.IdClientLinked[0].IdClient;
                User userToUpdate = new User();
                if (userToUpdate.LoadByPrimaryKey(dto.IdUser))
                {
                    userToUpdate.UserLastIdClient = dto.IdClient;
                    userToUpdate.Save();
                }
            }


            // Must run after the client is chosen, because time zone, culture and midnight are all
            // looked up for the final IdClient.
            UserHelper th = new UserHelper();
            dto.UserTimeZone = th.GetUserTimeZone(user.IdUser, dto.IdClient);
            ClientHelper ch = new ClientHelper();
            dto.Culture = ch.GetClientCulture(dto.IdClient);

            dto.MidnightInUtc = UserHelper.GetMidnightUtcForUser(user.IdUser, dto.IdClient);

            // Any failure while recording last activity is swallowed, so it never prevents the dto
            // from being returned.
            try
            {
                user.UserLastActivity = DateTime.UtcNow;
                user.Save();
            }
            catch
            {

            }
        }




        /// <summary>
        /// Delegates to UserHelper.AddUser; the caller checks for a null result before populating.
        /// </summary>
        private static User CreateNewUser(string userIdAspTable)
        {
            UserHelper th = new UserHelper();
            return th.AddUser(userIdAspTable);
        }

        #endregion
    }
}
