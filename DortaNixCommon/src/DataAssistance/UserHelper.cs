/*
 * Reads and maintains user records and their links to clients, for lookups used across the
 * application. Most lookups follow one pattern. They check CacheGlobal first under a CacheKeys
 * category plus a string key. On a miss they build an EntitySpaces query, often nesting subqueries
 * through In and NotIn over the UserClient, login-map and ASP.NET user tables. They then store the
 * result for a set number of minutes. The UserClient row for a user and client is the hub: status,
 * headport zone, mobile flags and serialized settings live there, while agent and customer login
 * maps decide whether a login counts as staff, agent or customer.
 * GetFallBackUserWhenNoUserAvailable chains AddUser, GenerateUserClient and AddUserClientMapping
 * to create a hidden system login for a client that has none, and the only cache entry the class
 * removes is the user security entry after an archive group change.
 */
namespace DortaNix.Common.DataAssistance
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Net.Http;
  using System.Web;
  using System.Web.Security;

  using BusinessObjects;

  using EntitySpaces.Core;
  using EntitySpaces.DynamicQuery;
  using EntitySpaces.Interfaces;
  using System.Dynamic;
  using DortaNix.Common.Comminucations;
  using System.Web.Configuration;
  using System.Text;
  using System.Collections;
  using System.Security.Cryptography;
  using DortaNix.Common.Dto;
  using DortaNix.Common.Enumerator;
  using DortaNix.Common.Logging;
  using DortaNix.Common.LogicTree;
  using DortaNix.Common.Tools.Maps;

  /// <summary>
  /// Static members serve most lookups. The instance members hold no instance state, so callers,
  /// including several static methods here, create a throwaway UserHelper just to reach them. Each
  /// cached read tests the cached object with is before casting, so an entry of another type is
  /// treated as a miss and reloaded.
  /// </summary>
  public class UserHelper
  {
    /// <summary>
    /// Sets or clears the forced archive database group on the user row, which may exist in both
    /// the Pre2018 and Common database groups. A databaseGroupEnum of 0 clears the value. A
    /// non-zero value is kept only when the row loads in a group other than Common; otherwise a
    /// second pass clears it again. Example: idUser 42, value 3, row only in Common: the first pass
    /// saves 3, found stays false, and the second pass saves null.
    /// </summary>
    public static void UpdateUserArchiveDatabaseGroup(long idUser, int databaseGroupEnum)
    {
      var possibleDatabaseGroupIds = new List<int>();
      possibleDatabaseGroupIds.Add(DataBaseGroup.Pre2018.ToInt());
      possibleDatabaseGroupIds.Add(DataBaseGroup.Common.ToInt());

      var aspUserId = string.Empty;
      int countx = 0;
      // found starts true for 0 because clearing needs no second pass; for any other value it
      // becomes true only when the row loads outside the Common group.
      var found = (databaseGroupEnum == 0); // 0 is common group 

      foreach (var databaseGroup in possibleDatabaseGroupIds)
      {
        countx++;
        var user = new User();
        // The group is forced before LoadByPrimaryKey so that the load and the later Save work
        // against that group rather than the default.
        user.ForceDataBaseGroup(databaseGroup);
        if (user.LoadByPrimaryKey(idUser))
        {
          // aspUserId ends as the IdUserAsp of the last group where the row loaded; if no group
          // loaded it, it stays an empty string.
          aspUserId = user.IdUserAsp;
          if (databaseGroupEnum == 0) // 0 is common group 
          {
            user.UserForceArchiveDatabaseGroup = null;
          }
          else
          {
            user.UserForceArchiveDatabaseGroup = databaseGroupEnum;
          }
          user.Save();

          if (databaseGroup != DataBaseGroup.Common.ToInt())
          {
            found = true;
          }
        }
      }

      // make sure we can delete the common user 
      if (found == false)
      {
        // Runs only for a non-zero value that was not kept, resetting every copy of the row that
        // the first pass may have changed back to null.
        foreach (var databaseGroup in possibleDatabaseGroupIds)
        {
          var user = new User();
          user.ForceDataBaseGroup(databaseGroup);
          if (user.LoadByPrimaryKey(idUser))
          {
            user.UserForceArchiveDatabaseGroup = null;
            user.Save();
          }
        }
      }

      // The cached UserSecurityDto is keyed by login name, so the ASP.NET user row is looked up by
      // id to learn that name and drop the stale entry.
      var aspUsers = new AspNetUsersCollection();
      var aspUsersq = new AspNetUsersQuery();
      aspUsersq.Where(aspUsersq.Id == aspUserId);
      aspUsers.Load(aspUsersq);
      if (aspUsers.Count > 0)
      {
        CacheGlobal.Instance.RemoveCachedItem(CacheKeys.UserSecurityDto, aspUsers[0].UserName);
      }
    }

    /// <summary>
    /// Returns the login name of a hidden system user for the client, creating one when none
    /// exists. Client 0 gets a fixed public login name with no lookup. Otherwise the name comes
    /// from cache (360 minutes), then from the earliest UserClient row created by SYSTEM, following
    /// its User to the ASP.NET user. With no SYSTEM row it builds a login named after the client,
    /// maps and hides it, caches the name and calls itself again. A SYSTEM row without a matching
    /// ASP.NET user yields an empty string.
    /// </summary>
    public static string GetFallBackUserWhenNoUserAvailable(long idClient)
    {
      if (idClient == 0)
      {
        LoggingManager.LogTrace("GetFallBackUserWhenNoUserAvailable:" + idClient);
        return "publicdonotdelete@dortanix";
      }

      var cacheKey = string.Format("{0}", idClient);

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetFallBackUserWhenNoUserAvailable, cacheKey);
      if (cachedItem != null && cachedItem is string)
      {
        return (string)cachedItem;
      }

      var q = new UserClientQuery("q");
      // Page size 1 with ascending IdUserClient takes the first SYSTEM-created mapping, so later
      // SYSTEM mappings for the client do not change the chosen login.
      q.Where(q.IdClient == idClient, q.UserClientCreatedBy == "SYSTEM");
      q.es.PageNumber = 1;
      q.es.PageSize = 1;
      q.OrderBy(q.IdUserClient.Ascending);
      q.Select(q.IdUser);

      var users = new UserClientCollection();
      users.Load(q);

      if (users.Count > 0)
      {
        var uq = new UserQuery("q2");
        uq.Where(uq.IdUser == users[0].IdUser);
        uq.Select(uq.IdUserAsp);

        var aspUsers = new AspNetUsersCollection();
        var aspq = new AspNetUsersQuery("query");
        // Nested subqueries stand in for joins: UserClient gives IdUser, User gives IdUserAsp, and
        // AspNetUsers is filtered by that id.
        aspq.Where(aspq.Id.In(uq));
        aspUsers.Load(aspq);

        if (aspUsers.Count > 0)
        {
          CacheGlobal.Instance.AddToCache(CacheKeys.GetFallBackUserWhenNoUserAvailable, aspUsers[0].UserName, 360, cacheKey);
          return aspUsers[0].UserName;
        }
      }
      else
      {
        string codeBasedOnClientName;
        try
        {
          // The login name is the client name after EnsureIOValid(true) with every space removed.
          // An empty result or the literal System is replaced by the first five characters of a
          // new GUID, so such clients get a random name instead.
          codeBasedOnClientName = new ClientHelper().GetClientName(idClient).EnsureIOValid(true).Replace(" ", "");
          if (codeBasedOnClientName == string.Empty || codeBasedOnClientName == "System")
          {
            codeBasedOnClientName = Guid.NewGuid().ToString().Substring(0, 5);
          }

          // The global lock is taken before the ASP.NET user lookup and released in the finally
          // block, which runs even when a step throws, so the name check, user creation and
          // mapping happen under the one lock.
          GeneralHelper.ObtainGlobalLock(GlobalLocks.GetFallBackUserWhenNoUserAvailable);

          var aspUsers = new AspNetUsersCollection();
          var aspUsersq = new AspNetUsersQuery();
          aspUsersq.Where(aspUsersq.UserName == codeBasedOnClientName);
          aspUsers.Load(aspUsersq);

          // An existing ASP.NET user with this name is reused rather than a second account being
          // created with the same name.
          var userIdAsp = string.Empty;
          if (aspUsers.Count > 0)
          {
            userIdAsp = aspUsers[0].Id;
          }
          else
          {
            // The new account's id is a fresh GUID string, which AddUser below then uses to find
            // or create the matching User row.
            var aspUser = new AspNetUsers();
            aspUser.UserName = codeBasedOnClientName;
            aspUser.PasswordHash = "YOUR_PASSWORD_HASH";
            aspUser.SecurityStamp = "2bc26276-c34c-4d57-81c5-f4354a44e141";
            aspUser.Discriminator = string.Empty;
            aspUser.Id = Guid.NewGuid().ToString();
            aspUser.Save();

            userIdAsp = aspUser.Id;
          }

          // AddUser returns the User already mapped to this ASP.NET id, or creates one with
          // Pending status; that status is overwritten further down.
          var user = new UserHelper().AddUser(userIdAsp);

          var dto = new AddUserClientMappingDto
                      {
                        IdClient = idClient, IdUser = user.IdUser, CreatedBy = "SYSTEM", AllowMobile = false, CreatedByIdUser = Consts.SystemIdUser
                      };
          // Client setup settings supply the default security group; when none exist a blank
          // settings object is used, so the group name is that object's default
          // InitialSecurityForStaff.
          var clientSetting = ClientHelper.GetClientSetupSettings(idClient, idClient);

          if (clientSetting == null)
          {
            clientSetting = new ClientSetupSettingsDto();
          }

          dto.DefaultSecurityGroupName = clientSetting.InitialSecurityForStaff;

          // AddUserClientMapping creates or reactivates the UserClient row and assigns the role;
          // the Active status it sets is then replaced by ActiveSystemButHidden on both the
          // mapping and the User, a status that the chat roster, name search and IT support lists
          // exclude.
          var userClient = AddUserClientMapping(dto);
          userClient.Status = UserClientStatus.ActiveSystemButHidden.ToInt();
          userClient.Save();

          user.UserStatus = UserStatus.ActiveSystemButHidden.ToInt();
          user.Save();

          // Caching the name here lets the recursive call below return it straight from cache; on
          // a cache miss it would find the new SYSTEM mapping instead.
          CacheGlobal.Instance.AddToCache(CacheKeys.GetFallBackUserWhenNoUserAvailable, codeBasedOnClientName, 360, cacheKey);
        }
        finally
        {
          GeneralHelper.ReleaseLock(GlobalLocks.GetFallBackUserWhenNoUserAvailable);
        }

        // The recursive call returns through the normal lookup path now that a SYSTEM mapping
        // exists.
        return GetFallBackUserWhenNoUserAvailable(idClient);
      }

      return string.Empty;
    }

    /// <summary>
    /// Returns the mobile login type from the user's client settings, cached as an int for 360
    /// minutes and turned back into the enum with ToEnum. Missing settings fall back to a fresh
    /// UserClientSettingsDto, so the result is that class's default MobileUserTypeLogin.
    /// </summary>
    public static MobileUserType GetMobileUserType(long idClient, long idUser)
    {
      var cacheKey = string.Format("{0}_{1}", idClient, idUser);
      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetMobileUserType, cacheKey);
      if (cachedItem != null && cachedItem is int)
      {
        return ((int)cachedItem).ToEnum<MobileUserType>();
      }

      var lDto = GetUserClientSettingsDto(idClient, idUser);
      if (lDto == null)
      {
        lDto = new UserClientSettingsDto();
      }

      var result = lDto.MobileUserTypeLogin;

      CacheGlobal.Instance.AddToCache(CacheKeys.GetMobileUserType, result.ToInt(), 360, cacheKey);

      return result;
    }

    /// <summary>
    /// Finds the agent client a login belongs to by walking UserClient to AgentClientLoginMap to
    /// AgentClientMap and returning the first row's AgentIdClient. Non-positive ids return 0
    /// without touching the cache. A 0 result, meaning no agent link, is cached for 120 minutes
    /// like any other value.
    /// </summary>
    public static long GetAgentIdClientUserLinkedTo(long idClient, long idUser)
    {
      if (idUser <= 0 || idClient <= 0)
      {
        return 0;
      }

      var cacheKey = string.Format("{0}_{1}", idClient, idUser);
      var cacheMins = 120;

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAgentIdClientUserLinkedTo, cacheKey);
      if (cachedItem != null && cachedItem is long)
      {
        return (long)cachedItem;
      }

      var q = new AgentClientLoginMapQuery("qcl");
      var q2 = new AgentClientMapQuery("qclm");

      var q1 = new UserClientQuery("q");
      q1.Where(q1.IdClient == idClient, q1.IdUser == idUser);
      q1.Select(q1.IdUserClient);

      q.Select(q.IdAgentClientMap);
      q.Where(q.IdUserClient.In(q1));

      q2.Select(q2.AgentIdClient);
      q2.Where(q2.IdAgentClientMap.In(q));

      var n = new AgentClientMapCollection();
      n.Load(q2);

      var result = 0L;
      if (n.Count > 0)
      {
        result = n[0].AgentIdClient.GetValueOrDefault(0);
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.GetAgentIdClientUserLinkedTo, result, cacheMins, cacheKey);

      return result;
    }

    /// <summary>
    /// Customer counterpart of GetAgentIdClientUserLinkedTo: the same three-step subquery chain
    /// through CustomerClientLoginMap and CustomerClientMap, returning the first row's
    /// CustomerIdClient or 0, with 0 cached as well.
    /// </summary>
    public static long GetCustomerIdClientUserLinkedTo(long idClient, long idUser)
    {
      if (idUser <= 0 || idClient <= 0)
      {
        return 0;
      }

      var cacheKey = string.Format("{0}_{1}", idClient, idUser);
      var cacheMins = 120;

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCustomerIdClientUserLinkedTo, cacheKey);
      if (cachedItem != null && cachedItem is long)
      {
        return (long)cachedItem;
      }

      var q = new CustomerClientLoginMapQuery("qcl");
      var q2 = new CustomerClientMapQuery("qclm");

      var q1 = new UserClientQuery("q");
      q1.Where(q1.IdClient == idClient, q1.IdUser == idUser);
      q1.Select(q1.IdUserClient);

      q.Select(q.IdCustomerClientMap);
      q.Where(q.IdUserClient.In(q1));

      q2.Select(q2.CustomerIdClient);
      q2.Where(q2.IdCustomerClientMap.In(q));

      var n = new CustomerClientMapCollection();
      n.Load(q2);

      var result = 0L;
      if (n.Count > 0)
      {
        result = n[0].CustomerIdClient.GetValueOrDefault(0);
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.GetCustomerIdClientUserLinkedTo, result, cacheMins, cacheKey);

      return result;
    }

    /// <summary>
    /// Picks one user of the client for chat in three widening passes, each ordered by most recent
    /// activity: users whose pipe-delimited UserChatGroups contain the group, then users with any
    /// chat groups, then any user. In every pass both the UserClient mapping and the User row must
    /// be Active. Returns 0 when no pass finds anyone; nothing is cached.
    /// </summary>
    public static long GetActiveChatUser(long idClient, string chatGroup)
    {
      // first look for an online user in the chat group still not suspended 
      var q = new UserQuery("q");

      var q1 = new UserClientQuery("q2");
      q1.Select(q1.IdUser);
      q1.Where(q1.IdClient == idClient, q1.Status == UserClientStatus.Active.ToInt());

      // The pattern %|group|% needs the stored value wrapped in pipes: "|sales|support|" matches
      // support, while "sales|support" does not, because no pipe follows support.
      q.Where(q.IdUser.In(q1),
                q.UserStatus == UserStatus.Active.ToInt(),
                q.UserChatGroups.Like("%|" + chatGroup + "|%"));
      q.OrderBy(q.UserLastActivity.Descending);
      q.Select(q.IdUser);

      var x = new UserCollection();
      x.Load(q);

      if (x.Count > 0)
      {
        return x[0].IdUser;
      }

      q = new UserQuery("q");

      q1 = new UserClientQuery("q2");
      q1.Select(q1.IdUser);
      q1.Where(q1.IdClient == idClient, q1.Status == UserClientStatus.Active.ToInt());

      q.Where(q.IdUser.In(q1),
                q.UserStatus == UserStatus.Active.ToInt(),
                q.UserChatGroups.IsNotNull(),
                q.UserChatGroups != "");
      q.OrderBy(q.UserLastActivity.Descending);
      q.Select(q.IdUser);

      x = new UserCollection();
      x.Load(q);

      if (x.Count > 0)
      {
        return x[0].IdUser;
      }

      q = new UserQuery("q");

      q1 = new UserClientQuery("q2");
      q1.Select(q1.IdUser);
      q1.Where(q1.IdClient == idClient, q1.Status == UserClientStatus.Active.ToInt());

      q.Where(q.IdUser.In(q1),
                q.UserStatus == UserStatus.Active.ToInt());
      q.OrderBy(q.UserLastActivity.Descending);
      q.Select(q.IdUser);

      x = new UserCollection();
      x.Load(q);

      if (x.Count > 0)
      {
        return x[0].IdUser;
      }

      return 0;
    }

    /// <summary>
    /// Builds the chat roster for a client and group with the same three widening passes as
    /// GetActiveChatUser, but returns every match as a UserChatDto. It leaves out logins that have
    /// a customer login map. It filters User status by excluding Cancelled and
    /// ActiveSystemButHidden rather than requiring Active. The first non-empty pass is cached and
    /// returned, and the last pass is cached even when empty.
    /// </summary>
    public static List<UserChatDto> GetChatUserGroups(long idClient, string chatGroup)
    {
      // The cache key holds both the client id and the chat group, so each group is cached
      // separately for 120 minutes.
      var cacheKey = string.Format("{0}_{1}", idClient, chatGroup);
      var cacheMins = 120;

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetChatUserGroups, cacheKey);
      if (cachedItem != null && cachedItem is List<UserChatDto>)
      {
        return (List<UserChatDto>)cachedItem;
      }

      var result = new List<UserChatDto>();

      // read all chat links
      var IdUserLinks = new Dictionary<long, long>();
      // Active customer-service workload links map a user to the user their work is handed to;
      // only the first link per user is kept, and links with a missing or non-positive id on
      // either side are skipped.
      var iwl = new UserWorkloadLinkQuery();
      iwl.Where(iwl.IdClient == idClient,
                 iwl.UserWorkLoadLinkStatus == UserWorkLoadLinkStatus.ActiveNow.ToInt(),
                 iwl.UserWorkLoadLinkType == UserWorkLoadLinkType.CustomerService.ToInt());
      var iwls = new UserWorkloadLinkCollection();
      iwls.Load(iwl);
      foreach (var link in iwls)
      {
        if (link.IdUser.GetValueOrDefault(0) > 0 && link.GiveToIdUser.GetValueOrDefault(0) > 0)
        {
          if (IdUserLinks.ContainsKey(link.IdUser.GetValueOrDefault(0)) == false)
          {
            IdUserLinks.Add(link.IdUser.GetValueOrDefault(0), link.GiveToIdUser.GetValueOrDefault(0));
          }
        }
      }

      var userHelper = new UserHelper();

      // find chat group for idClient
      var q = new UserQuery("q");

      var q2 = new UserClientQuery("q2");
      var q3 = new UserClientQuery("q3");

      var q7 = new CustomerClientLoginMapQuery("q7");
      // q7 selects every customer login mapping with no client filter, so any UserClient row that
      // has a customer login map is left out; the later passes reuse it.
      q7.Select(q7.IdUserClient);

      q2.Select(q2.IdUser);
      q2.Where(
               q2.IdClient == idClient, q2.Status == UserClientStatus.Active.ToInt(),
                q2.IdUserClient.NotIn(q7));

      q.Where(q.IdUser.In(q2),
                q.UserStatus.NotEqual(UserStatus.Cancelled.ToInt()),
                q.UserStatus.NotEqual(UserStatus.ActiveSystemButHidden.ToInt()),
                q.UserChatGroups.Like("%|" + chatGroup + "|%"));
      q.OrderBy(q.UserLastActivity.Descending);
      q.Select(q.IdUser, q.UserFirstName, q.UserLastName,
                q.UserShortName,
                q.UserLastActivity, q3.UserBasedHeadportIdZone);
      // The left join to a second UserClient alias brings in UserBasedHeadportIdZone, which
      // PopulateUserChatDto reads through GetColumn by that name.
      q.LeftJoin(q3).On(q.IdUser == q3.IdUser);

      var x = new UserCollection();
      x.Load(q);

      foreach (var user in x)
      {
        PopulateUserChatDto(result, IdUserLinks, userHelper, user, idClient);
      }

      if (result.Count > 0)
      {
        CacheGlobal.Instance.AddToCache(CacheKeys.GetChatUserGroups, result, cacheMins, cacheKey);
        return result;
      }
      
      // Second pass: any non-excluded user with a non-null, non-empty UserChatGroups value. result
      // is still empty at this point, because the first pass returns as soon as it finds anyone.
      q = new UserQuery("q");

      q2 = new UserClientQuery("q2");
      q3 = new UserClientQuery("q3");

      q2.Select(q2.IdUser);
      q2.Where(
               q2.IdClient == idClient, q2.Status == UserClientStatus.Active.ToInt(),
                q2.IdUserClient.NotIn(q7));

      q.Where(q.IdUser.In(q2),
                q.UserStatus.NotEqual(UserStatus.Cancelled.ToInt()),
                q.UserStatus.NotEqual(UserStatus.ActiveSystemButHidden.ToInt()),
                q.UserChatGroups.IsNotNull(),
                q.UserChatGroups != "");
      q.OrderBy(q.UserLastActivity.Descending);
      q.Select(q.IdUser, q.UserFirstName, q.UserLastName,
                q.UserShortName,
                q.UserLastActivity, q3.UserBasedHeadportIdZone);
      q.LeftJoin(q3).On(q.IdUser == q3.IdUser);

      x = new UserCollection();
      x.Load(q);

      foreach (var user in x)
      {
        PopulateUserChatDto(result, IdUserLinks, userHelper, user, idClient);
      }

      if (result.Count > 0)
      {
        CacheGlobal.Instance.AddToCache(CacheKeys.GetChatUserGroups, result, cacheMins, cacheKey);
        return result;
      }
      
      // The last pass drops the chat group condition, so any non-cancelled, non-hidden staff login
      // of the client is listed.
      q = new UserQuery("q");

      q2 = new UserClientQuery("q2");
      q3 = new UserClientQuery("q3");

      q2.Select(q2.IdUser);
      q2.Where(
               q2.IdClient == idClient, q2.Status == UserClientStatus.Active.ToInt(),
                q2.IdUserClient.NotIn(q7));

      q.Where(q.IdUser.In(q2),
                q.UserStatus.NotEqual(UserStatus.Cancelled.ToInt()),
                q.UserStatus.NotEqual(UserStatus.ActiveSystemButHidden.ToInt()));
      q.OrderBy(q.UserLastActivity.Descending);
      q.Select(q.IdUser, q.UserFirstName, q.UserLastName,
                q.UserShortName,
                q.UserLastActivity, q3.UserBasedHeadportIdZone);
      q.LeftJoin(q3).On(q.IdUser == q3.IdUser);

      x = new UserCollection();
      x.Load(q);

      foreach (var user in x)
      {
        PopulateUserChatDto(result, IdUserLinks, userHelper, user, idClient);
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.GetChatUserGroups, result, cacheMins, cacheKey);
      return result;
    }

    /// <summary>
    /// Maps one loaded User row to a UserChatDto and appends it. LastActivity is set only when
    /// UserLastActivity has a value. WorkAssignedTo is set only when the user has a workload link,
    /// and holds the receiving user's display name. The zone fields are set only for a positive
    /// joined zone id.
    /// </summary>
    private static void PopulateUserChatDto(List<UserChatDto> result, Dictionary<long, long> IdUserLinks, UserHelper userHelper, User user, long idClient)
    {
      var item = new UserChatDto();
      item.IdUser = user.IdUser;
      if (user.UserLastActivity.HasValue)
      {
        item.LastActivity = user.UserLastActivity.Value.GenerateTimeStamp();
      }

      item.UserDisplayName = userHelper.FormatDisplayName(user);

      if (IdUserLinks.ContainsKey(user.IdUser))
      {
        item.WorkAssignedTo = userHelper.GetDisplayName(IdUserLinks[user.IdUser]);
      }

      // The zone id comes from the joined UserClient column, not from a User property, and 0 is
      // the default passed when the column is absent.
      var idZone = (long)user.GetColumn("UserBasedHeadportIdZone", 0L);
      if (idZone > 0)
      {
        item.IdZone = idZone;
        item.ZoneName = ZoneHelper.GetZoneName(idZone, idClient);
      }

      result.Add(item);
    }

    /// <summary>
    /// Returns the latest UserLastActivity among the client's active users, or DateTime.MinValue
    /// when none is found, cached for 1000 minutes under the client id. Ordering descending with
    /// page size 1 reads only the most recently active User row.
    /// </summary>
    public static DateTime GetLastLogin(long idClient)
    {
      var cacheKey = idClient.ToString();

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetLastLogin, cacheKey);
      if (cachedItem != null && cachedItem is DateTime)
      {
        return (DateTime)cachedItem;
      }

      var result = DateTime.MinValue;
      var uiq1 = new UserClientQuery("q1");
      uiq1.Select(uiq1.IdUser);
      uiq1.Where(uiq1.IdClient == idClient, uiq1.Status == UserClientStatus.Active.ToInt());

      var ucq = new UserQuery("q2");
      ucq.Where(ucq.IdUser.In(uiq1));
      ucq.OrderBy(ucq.UserLastActivity.Descending);
      ucq.es.PageNumber = 1;
      ucq.es.PageSize = 1;

      var uc = new UserCollection();
      uc.Load(ucq);

      if (uc.Count > 0)
      {
        result = uc[0].UserLastActivity.GetValueOrDefault(DateTime.MinValue);
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.GetLastLogin, result, 1000, cacheKey);
      return result;
    }

    /// <summary>
    /// Lists user ids from the client's staff list (GetUserListQuery) whose headport zone equals
    /// idZone. When idZone is zero or less, the first check adds every row with a positive IdUser
    /// whatever its zone.
    /// </summary>
    public static List<long> ListOfUsersInIdZone(long idClient, long idZone)
    {
      var result = new List<long>();
      var query = GetUserListQuery(idClient).Query;
      var userClientCollection = new UserClientCollection();
      userClientCollection.Load(query);

      foreach (var user in userClientCollection)
      {
        // Home zone
        if (idZone <= 0)
        {
          if (user.IdUser.GetValueOrDefault(0) > 0)
          {
            result.Add(user.IdUser.GetValueOrDefault(0));
          }
        }

        if (user.UserBasedHeadportIdZone.GetValueOrDefault(0) == idZone)
        {
          if (user.IdUser.GetValueOrDefault(0) > 0)
          {
            result.Add(user.IdUser.GetValueOrDefault(0));
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Gets all unique Headports attached to staff under current client
    /// </summary>
    /// <returns></returns>
    public static Dictionary<object, string> UserUniqueHeadports(long idClient, bool addAllRow)
    {
      // The key is the client id followed by 1 or 0 for addAllRow: client 12 with the All row
      // gives "121". The flag always ends the key.
      var cacheKey = idClient.ToString() + (addAllRow ? "1" : "0");

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.UserUniqueHeadports, cacheKey);
      if (cachedItem != null && cachedItem is Dictionary<object, string>)
      {
        return (Dictionary<object, string>)cachedItem;
      }

      var query = GetUserListQuery(idClient).Query;
      var userClientCollection = new UserClientCollection();
      userClientCollection.Load(query);

      var result = new Dictionary<object, string>();
      if (addAllRow)
      {
        // The key -1 is the "All" row. The flag is part of the cache key, so results with and
        // without that row are cached separately.
        result.Add(-1, "All");
      }

      // Zone ids go in as boxed long keys while the All row uses the int -1, so the two never
      // compare equal as dictionary keys. Users without a positive zone, zones already added and
      // zones whose name lookup returns empty are skipped.
      foreach (var user in userClientCollection)
      {
        var zoneTitle = (long)user.GetColumn("UserBasedHeadportIdZone", (long)0);
        if (zoneTitle > 0 && result.ContainsKey(zoneTitle) == false)
        {
          var zoneName = ZoneHelper.GetZoneName(zoneTitle, idClient);
          if (zoneName != string.Empty)
          {
            result.Add(zoneTitle, zoneName);
          }
        }
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.UserUniqueHeadports, result, 120, cacheKey);
      return result;
    }

    /// <summary>
    /// Returns the ASP.NET user id for an exact login name match, or an empty string; nothing is
    /// cached.
    /// </summary>
    public static string GetIdAspNetUser(string username)
    {
      var q = new AspNetUsersQuery();
      q.Where(q.UserName == username);
      var u = new AspNetUsersCollection();
      u.Load(q);
      if (u.Count > 0)
      {
        return u[0].Id;
      }

      return string.Empty;
    }

    /// <summary>
    /// Returns login names of the client's active staff. UserClient rows mapped to one of this
    /// client's agent or customer maps are excluded before following IdUser to IdUserAsp to
    /// AspNetUsers. The names come back in whatever order the database returns.
    /// </summary>
    public static List<string> LoginUserList(long idClient)
    {
      var result = new List<string>();

      var q = new UserClientQuery("q1");
      var q2 = new AgentClientLoginMapQuery("q2");
      var q3 = new CustomerClientLoginMapQuery("q3");
      var q4 = new CustomerClientMapQuery("q4");
      var q5 = new AgentClientMapQuery("q5");

      // q2 and q3 collect the UserClient ids found in login maps whose agent or customer map
      // belongs to this client.
      q2.Select(q2.IdUserClient).
               Where(q2.IdAgentClientMap.In(q5.Select(q5.IdAgentClientMap).Where(q5.IdClient == idClient)));
      q3.Select(q3.IdUserClient).
               Where(q3.IdCustomerClientMap.In(q4.Select(q4.IdCustomerClientMap).Where(q4.IdClient == idClient)));

      q.Where(q.IdClient == idClient, q.Status == UserClientStatus.Active.ToInt(), q.IdUserClient.NotIn(q2), q.IdUserClient.NotIn(q3));
      q.Select(q.IdUser);

      var q6 = new UserQuery("q6");
      q6.Select(q6.IdUserAsp);
      q6.Where(q6.IdUser.In(q));

      var q8 = new AspNetUsersQuery();
      q8.Where(q8.Id.In(q6));

      var c = new AspNetUsersCollection();
      c.Load(q8);

      foreach (var item in c)
      {
        result.Add(item.UserName);
      }

      return result;
    }

    /// <summary>
    /// Returns the user's employee code, cached for 120 minutes; an unknown user caches and returns
    /// an empty string.
    /// </summary>
    public static string UserEmployeeCode(long idUser)
    {
      var cacheKey = string.Format("{0}", idUser);

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.UserEmployeeCode, cacheKey);
      if (cachedItem != null && cachedItem is string)
      {
        return (string)cachedItem;
      }

      var result = string.Empty;
      var user = new User();
      if (user.LoadByPrimaryKey(idUser))
      {
        result = user.UserEmployeeCode;
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.UserEmployeeCode, result, 120, cacheKey);

      return result;
    }

    /// <summary>
    /// The raw MainMenuState setting is cached rather than the bool, and the menu counts as
    /// minified only when it equals "minified" exactly; a missing setting defaults to "expanded".
    /// </summary>
    public static bool UserMenuIsMinified(long idUser)
    {
      var cacheKey = string.Format("{0}", idUser);

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.UserMenuIsMinified, cacheKey);
      if (cachedItem != null && cachedItem is string)
      {
        return (string)cachedItem == "minified";
      }

      var result = UserSettingsHelper.GetStringOrDefault(idUser, UserSettingsNames.MainMenuState, "expanded");

      CacheGlobal.Instance.AddToCache(CacheKeys.UserMenuIsMinified, result, 120, cacheKey);

      return result == "minified";
    }

    /// <summary>
    /// Pairs the user's time zone, resolved from user then client then a default, with the client's
    /// culture.
    /// </summary>
    public static TimeCultureDto GetUserTimeCulture(long idUser, long idClient)
    {
      var t = new UserHelper().GetUserTimeZone(idUser, idClient);
      var culture = new ClientHelper().GetClientCulture(idClient);

      return new TimeCultureDto {Culture = culture, UserTimeZone = t};
    }

    /// <summary>
    /// A user-level ConsolidatePickups value overrides the client default from dto2; a null user
    /// value falls back to that default.
    /// </summary>
    public static bool PopulateConsolidatePickups(ClientModuleOtherSettingsDto dto2, long idUser, long idClient)
    {
      var user = GetUserClientSettingsDto(idClient, idUser);
      return user.ConsolidatePickups.GetValueOrDefault(dto2.ConsolidatePickups);
    }

    /// <summary>
    /// Returns "Live", the start of the consign sync limit window formatted for the culture, or
    /// "Early Release". User-level start and end times override the client's when they are not
    /// DateTime.MinValue, and both must be set to get anything but Live. The times are converted
    /// with the user's time zone and compared as minutes since midnight against the current UTC
    /// time.
    /// </summary>
    public static string PopulateReleaseTime(ClientModuleOtherSettingsDto dto2, long idUser, long idClient)
    {
      var result = "Live";

      var culture = GetUserTimeCulture(idUser, idClient);
      var timeZone = culture.UserTimeZone;
      var midnightForUser = GetMidnightUtcForUser(idUser, idClient);

      var userSettingsDto = GetUserClientSettingsDto(idClient, idUser);
      var limitConsignSyncStartTime = userSettingsDto.LimitConsignSyncStartTime;
      var limitConsignSyncEndTime = userSettingsDto.LimitConsignSyncEndTime;

      if (limitConsignSyncStartTime == DateTime.MinValue)
      {
        limitConsignSyncStartTime = dto2.LimitConsignSyncStartTime;
      }

      if (limitConsignSyncEndTime == DateTime.MinValue)
      {
        limitConsignSyncEndTime = dto2.LimitConsignSyncEndTime;
      }

      if (limitConsignSyncEndTime != DateTime.MinValue && limitConsignSyncStartTime != DateTime.MinValue)
      {
        var startTime = limitConsignSyncStartTime.ConvertTimeToUtc(timeZone);
        var endTime = limitConsignSyncEndTime.ConvertTimeToUtc(timeZone);
        // Minutes since midnight: 04:30 gives 4 * 60 + 30 = 270. Only hour and minute are
        // compared, so the date part of the stored times has no effect.
        var startTimeTotalMinutes = startTime.Minute + (startTime.Hour * 60);
        var endTimeTotalMinutes = endTime.Minute + (endTime.Hour * 60);
        var currentTimeTotalMinutes = DateTime.UtcNow.Minute + (DateTime.UtcNow.Hour * 60);

        var utcNowMinute = midnightForUser.Minute;
        var utcNowHour = midnightForUser.Hour;

        // The normal case is that the Start Time is < the End Time with the current out side of those times for live 
        // 12am -> 4am : live: 4am -> 12am
        if (startTimeTotalMinutes < endTimeTotalMinutes)
        {
          // With start below end, the result leaves Live when the current minute is outside the
          // range. Example: start 0, end 240, now 300 gives 240 < 300, so the start time is shown;
          // now 120 stays Live.
          if (endTimeTotalMinutes < currentTimeTotalMinutes ||
              startTimeTotalMinutes > currentTimeTotalMinutes)
          {
            result = startTime.ToString_Time(culture);

            // A SelfReleaseDelayToNowUTC setting within the last 8 hours turns the result into
            // Early Release; the default of one month ago never passes this test.
            if (UserSettingsHelper.GetDateTimeOrDefault(idUser, UserSettingsNames.SelfReleaseDelayToNowUTC, DateTime.UtcNow.AddMonths(-1)).AddHours(8) > DateTime.UtcNow)
            {
              result = "Early Release";
            }
          }
        }

        // The special case is that the Start Time is > the End Time with the current inside to live 
        // 10pm - 4am : live:  4a -> 10pm
        if (currentTimeTotalMinutes > endTimeTotalMinutes &&
            currentTimeTotalMinutes < startTimeTotalMinutes)
        {

          // Only reachable when start is above end. Example: start 1320 (22:00) and end 240
          // (04:00) with now 600 lies between them, so the start time is shown, while now 1380 or
          // 100 stays Live.
          result = startTime.ToString_Time(culture);

          if (UserSettingsHelper.GetDateTimeOrDefault(idUser, UserSettingsNames.SelfReleaseDelayToNowUTC, DateTime.UtcNow.AddMonths(-1)).AddHours(8) > DateTime.UtcNow)
          {
            result = "Early Release";
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Returns a readable name for an active login of the client, taken from the first row loaded
    /// with no ordering applied. An email-style login is cut before @ and passed through
    /// UppercaseFirst, so "jane.doe@site" is cut to "jane.doe". A missing login gives
    /// GetLoginUserName's "Unknown".
    /// </summary>
    public static string GetFirstLoginUserNameForClient(long idClient)
    {
      var q = new UserClientQuery();
      q.Where(q.IdClient == idClient, q.Status == UserClientStatus.Active.ToInt());
      var ucc = new UserClientCollection();
      ucc.Load(q);

      if (ucc.Count > 0)
      {
        var name = new UserHelper().GetLoginUserName(ucc[0].IdUser.GetValueOrDefault(0));
        if (name.Contains("@"))
        {
          return name.Substring(0, name.IndexOf("@")).UppercaseFirst();
        }

        return name;
      }

      return string.Empty;
    }

    /// <summary>
    /// Returns the deserialized UserClientSettingsDto stored on the user's UserClient row, with
    /// IdUserClient filled from the row. A null result from Deserialize gives a fresh dto. Found
    /// rows are cached for 120 minutes. When no row exists a new empty dto is returned uncached, so
    /// every path returns a non-null object.
    /// </summary>
    public static UserClientSettingsDto GetUserClientSettingsDto(long idClient, long idUser)
    {
      var cacheKey = string.Format("{0}_{1}", idClient, idUser);

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetUserClientSettingsDto, cacheKey);
      if (cachedItem != null && cachedItem is UserClientSettingsDto)
      {
        return (UserClientSettingsDto)cachedItem;
      }

      var uc = new UserClientQuery();
      uc.Where(uc.IdClient == idClient, uc.IdUser == idUser);
      var ucc = new UserClientCollection();
      ucc.Load(uc);

      if (ucc.Count > 0)
      {
        var x = ucc[0].UserClientSettingsDto.Deserialize<UserClientSettingsDto>();
        if (x == null)
        {
          x = new UserClientSettingsDto();
        }

        x.IdUserClient = ucc[0].IdUserClient;

        CacheGlobal.Instance.AddToCache(CacheKeys.GetUserClientSettingsDto, x, 120, cacheKey);

        return x;
      }

      return new UserClientSettingsDto();
    }

    /// <summary>
    /// Returns the trimmed last login URL, or an empty string when the user is not found.
    /// </summary>
    public static string GetLoginFrom(long idUser)
    {
      var x = new User();

      if (x.LoadByPrimaryKey(idUser))
      {
        return x.UserLastLoginUrl.Trim();
      }

      return string.Empty;
    }

    /// <summary>
    /// Stores the URL on the User linked to the named ASP.NET login; any exception is logged and
    /// swallowed, so a failed update does not stop the caller.
    /// </summary>
    public static void UpdateLastLoginUrl(string username, string url)
    {
      try
      {
        var aspq = new AspNetUsersQuery("q1");
        aspq.Where(aspq.UserName == username);
        aspq.Select(aspq.Id);

        var u = new UserQuery("q2");
        u.Where(u.IdUserAsp.In(aspq));

        var users = new UserCollection();
        users.Load(u);
        if (users.Count > 0)
        {
          users[0].UserLastLoginUrl = url;
          users[0].Save();
        }
      }
      catch (Exception ex)
      {
        ex.Log();
      }
    }

    /// <summary>
    /// Returns ids of the client's users whose first name starts with search, skipping Cancelled
    /// and ActiveSystemButHidden mappings. Duplicate ids are dropped, and on an exception the list
    /// built so far is returned after logging.
    /// </summary>
    public static List<long> GetCurrentUserListBasedOnFilter(long idClient, string search)
    {
      var result = new List<long>();

      try
      {
        var q1 = new UserClientQuery("q2");
        q1.Select(q1.IdUser);
        q1.Where(q1.IdClient == idClient, q1.Status.NotEqual(UserClientStatus.Cancelled.ToInt()),
                  q1.Status.NotEqual(UserClientStatus.ActiveSystemButHidden.ToInt()));

        var q = new UserQuery("q1");
        q.Where(q.IdUser.In(q1), q.UserFirstName.Like(search + "%"));

        var userCollection = new UserCollection();
        userCollection.Load(q);
        foreach (var x in userCollection)
        {
          if (!result.Contains(x.IdUser))
          {
            result.Add(x.IdUser);
          }
        }
      }
      catch (Exception ex)
      {
        ex.Log();
      }

      return result;
    }

    /// <summary>
    /// Returns IT support users of the client: users flagged UserItSupportOnly or whose first name
    /// matches the fixed prefix in the Like pattern, excluding Cancelled and ActiveSystemButHidden
    /// users. UserClient status is not checked, so any mapping to the client counts. Results are
    /// cached for 600 minutes with the flag appended to the key.
    /// </summary>
    public static List<long> GetClientItSupportUsers(long idClient, bool isSystemLinkedUser)
    {
      var cacheKey = idClient.ToString() + (isSystemLinkedUser ? "1" : "0");
      var cacheMins = 600;

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientItSupportUsers, cacheKey);
      if (cachedItem != null && cachedItem is List<long>)
      {
        return (List<long>)cachedItem;
      }

      var q = new UserQuery("q1");

      var q1 = new UserClientQuery("q2");
      q1.Select(q1.IdUser).
               Where(q1.IdClient == idClient);

      q.Where(q.IdUser.In(q1),
                q.Or(q.UserItSupportOnly == true, q.UserFirstName.Like("dortanix%")),
                q.UserStatus.NotEqual(UserStatus.Cancelled.ToInt()),
                q.UserStatus.NotEqual(UserStatus.ActiveSystemButHidden.ToInt()));

      var users = new UserCollection();
      users.Load(q);

      var result = new List<long>();
      foreach (var user in users)
      {
        // With isSystemLinkedUser set, users whose first name starts with "dortanix" are dropped,
        // and only UserItSupportOnly users without that prefix remain.
        if (user.UserFirstName.ToLower().StartsWith("dortanix") == false || isSystemLinkedUser == false)
        {
          result.Add(user.IdUser);
        }
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.GetClientItSupportUsers, result, cacheMins, cacheKey);

      return result;
    }

    /// <summary>
    /// Builds a user id to display name map for the client's staff list ordered by first name,
    /// cached for 60 minutes. The key looks like "12_True" because a bool formats as True or False.
    /// </summary>
    public static Dictionary<object, string> GetClientEmployeeLookupNameAsKey(long idClient, bool addEmptyRow)
    {
      var cacheKey = string.Format("{0}_{1}", idClient, addEmptyRow);

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetClientEmployeeLookupNameAsKey, cacheKey);
      if (cachedItem != null && cachedItem is Dictionary<object, string>)
      {
        return (Dictionary<object, string>)cachedItem;
      }

      var result = new Dictionary<object, string>();

      var ht = GetUserListQuery(idClient);

      var c = new UserClientCollection();
      // The order is added to the shared query by column name, which works because
      // GetUserListQuery selects UserFirstName through its User join.
      ht.Query.OrderBy("UserFirstName", esOrderByDirection.Ascending);
      c.Load(ht.Query);

      if (addEmptyRow) 
      {
        // Key 0 is the empty row. The flag is part of the cache key, so each variant is cached
        // separately.
        result.Add(0, string.Empty);
      }

      var userHelper = new UserHelper();

      foreach (var staff in c)
      {
        // FormatDisplayName reads the joined User name columns off each UserClient row;
        // Dictionary.Add throws if an id is added twice.
        result.Add(staff.IdUser.GetValueOrDefault(0), userHelper.FormatDisplayName(staff));
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.GetClientEmployeeLookupNameAsKey, result, 60, cacheKey);

      return result;
    }

    /// <summary>
    /// Builds, without loading, the query for the client's active staff list: UserClient rows for
    /// the client that have no customer login map, left-joined to User for names, mobile, activity
    /// and the IT support flag. The row count goes into the returned dto and is cached for 60
    /// minutes per client. Callers load dto.Query themselves, sometimes after adding an order.
    /// </summary>
    public static GetUserListQueryDto GetUserListQuery(long idClient)
    {
      var x = new GetUserListQueryDto();

      //// list of users
      var q = new UserClientQuery("q1");


      var q2 = new AgentClientLoginMapQuery("q2");
      var q3 = new CustomerClientLoginMapQuery("q3");
      var q4 = new CustomerClientMapQuery("q4");
      var q5 = new AgentClientMapQuery("q5");

      q2.Select(q2.IdUserClient).
               Where(q2.IdAgentClientMap.In(q5.Select(q5.IdAgentClientMap).Where(q5.IdClient == idClient)));
      q3.Select(q3.IdUserClient).
               Where(q3.IdCustomerClientMap.In(q4.Select(q4.IdCustomerClientMap).Where(q4.IdClient == idClient)));

      q.Where(q.IdClient == idClient, q.Status == UserClientStatus.Active.ToInt(), q.IdUserClient.NotIn(q3));
      q.ReadOnlyForceDb();

      var cacheKey = string.Format("{0}", idClient);

      // The count is taken before the select list and join below are added, so it counts
      // UserClient rows matching the filter alone.
      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetUserListQueryCount, cacheKey);
      if (cachedItem != null && cachedItem is int)
      {
        x.Count = (int)cachedItem;
      }
      else
      {
        x.Count = q.GetRecordCount();

        CacheGlobal.Instance.AddToCache(CacheKeys.GetUserListQueryCount, x.Count, 60, cacheKey);
      }

      var q8 = new UserQuery("q8");

      q.Select(q.IdUserClient, q.IdUser, q.UserBasedHeadportIdZone,
                q8.UserShortName, q8.UserFirstName, q8.UserLastName,
                q8.UserMobileNumber, q8.UserLastActivity, q8.UserItSupportOnly);
      // Columns from the User alias land on the loaded UserClient entities and are read through
      // GetColumn, as FormatDisplayName does.
      q.LeftJoin(q8).On(q.IdUser == q8.IdUser);

      x.Query = q;

      return x;
    }

    /// <summary>
    /// Returns today's date in the user's time zone (user, then client, then default), with the
    /// time at midnight.
    /// </summary>
    public static DateTime GetUserClientCurrentDate(long idUser, long idClient)
    {
      var tz = new UserHelper().GetUserTimeZone(idUser, idClient);

      return DateTime.UtcNow.ConvertTimeFromUtc(tz).Date;
    }

    public static DateTime GetMidnightNowForUser(long idUser, long idClient)
    {
      var tz = new UserHelper().GetUserTimeZone(idUser, idClient);

      return DateTime.UtcNow.ConvertTimeFromUtc(tz).Date;
    }

    /// <summary>
    /// Returns the UTC instant of the user's local midnight today. Example: at 15:00 UTC in a zone
    /// ten hours ahead, local time is 01:00, local midnight is 00:00 that day, and that is 14:00
    /// UTC on the previous day.
    /// </summary>
    public static DateTime GetMidnightUtcForUser(long idUser, long idClient)
    {
      var tz = new UserHelper().GetUserTimeZone(idUser, idClient);

      return DateTime.UtcNow.ConvertTimeFromUtc(tz).Date.ConvertTimeToUtc(tz);
    }

    /// <summary>
    /// Adds a login to a particular client
    /// not necessarily login to ones own client
    /// </summary>
    /// <param name="dto"></param>
    /// <returns></returns>
    public static UserClient AddUserClientMapping(AddUserClientMappingDto dto)
    {
      // GenerateUserClient reactivates an existing mapping for the client and user or creates a
      // new one.
      var userClient = GenerateUserClient(dto);

      // A role is assigned only when the named role exists and is enabled for the client; it is
      // not created here, unlike in the customer and agent variants. If the mapping already has
      // role rows, only the first is re-enabled and its role id is kept; otherwise a new row links
      // the found role.
      if (dto.DefaultSecurityGroupName != string.Empty)
      {
        var q = new SecurityRoleQuery();
        q.Where(q.IdClient == dto.IdClient, q.SecurityRoleName == dto.DefaultSecurityGroupName, q.SecurityRoleEnabled == true);
        var r = new SecurityRoleCollection();
        r.Load(q);
        if (r.Count > 0)
        {
          var q2 = new UserClientRoleQuery();
          q2.Where(q2.IdUserClient == userClient.IdUserClient);
          var r2 = new UserClientRoleCollection();
          r2.Load(q2);

          if (r2.Count > 0)
          {
            r2[0].UserClientRoleStatus = UserClientRoleStatus.Enabled.ToInt();
            r2[0].Save();
          }
          else
          {
            var user = new UserClientRole();
            user.IdUserClient = userClient.IdUserClient;
            user.UserClientRoleStatus = UserClientRoleStatus.Enabled.ToInt();
            user.IdSecurityRole = r[0].IdSecurityRole;
            user.UserClientRoleCreatedDate = DateTime.UtcNow;
            user.UserClientRoleCreatedIdUser = dto.CreatedByIdUser;
            user.Save();
          }
        }
      }

      return userClient;
    }

    /// <summary>
    /// Returns the UserClient for the dto's client and user. An existing row is set to Active and
    /// saved with its other fields kept, so reactivating a mapping does not reset its mobile flags.
    /// A new row starts Active, with mobile allocation and location check off and mobile enabled
    /// taken from dto.AllowMobile.
    /// </summary>
    private static UserClient GenerateUserClient(AddUserClientMappingDto dto)
    {
      var r1 = new UserClientQuery();
      r1.Where(r1.IdClient == dto.IdClient, r1.IdUser == dto.IdUser);
      var r2 = new UserClientCollection();
      r2.Load(r1);
      if (r2.Count > 0)
      {
        r2[0].Status = UserClientStatus.Active.ToInt();
        r2[0].Save();

        return r2[0];
      }

      var z = new UserClient();
      z.IdClient = dto.IdClient;
      z.IdUser = dto.IdUser;
      z.Status = UserClientStatus.Active.ToInt();
      z.UserClientCreatedDate = DateTime.UtcNow;
      z.UserClientCreatedBy = dto.CreatedBy;
      z.UserClientAllowMobileAssignment = false;
      z.UserClientAllowMobileLocationCheck = false;
      z.UserClientMobileEnabled = dto.AllowMobile;
      z.Save();

      return z;
    }

    /// <summary>
    /// Links a login to a customer client of dto.IdClient inside an esTransactionScope. Returns
    /// false, writing nothing, when no non-cancelled CustomerClientMap exists for the pair.
    /// Otherwise it ensures the UserClient row, saves a CustomerClientLoginMap, and creates the
    /// named security role when it is missing. It then points the mapping's first role row at that
    /// role or adds one, and completes the scope.
    /// </summary>
    public static bool AddUserCustomerClientMapping(AddUserClientMappingDto dto)
    {
      using (var scope = new esTransactionScope())
      {
        var r1 = new CustomerClientMapQuery("q2");
        r1.Where(r1.CustomerIdClient == dto.CustomerIdClient, r1.IdClient == dto.IdClient, r1.Status != CustomerClientMapStatus.Cancelled.ToInt());
        var r2 = new CustomerClientMapCollection();
        r2.Load(r1);
        if (r2.Count <= 0)
        {
          return false;
        }

        var z = GenerateUserClient(dto);

        var a = new CustomerClientLoginMap();
        a.IdCustomerClientMap = r2[0].IdCustomerClientMap;
        a.IdUserClient = z.IdUserClient;
        a.Save();

        if (dto.DefaultSecurityGroupName != string.Empty)
        {
          var q = new SecurityRoleQuery();
          q.Where(q.IdClient == dto.IdClient, q.SecurityRoleName == dto.DefaultSecurityGroupName, q.SecurityRoleEnabled == true);
          // A missing role is created before the same query is loaded, so the load below finds the
          // new role.
          if (q.GetRecordCount() <= 0)
          {
            ClientHelper.CreateSecurityRole(dto.DefaultSecurityGroupName, dto.IdClient, dto.CreatedByIdUser);
          }

          var r = new SecurityRoleCollection();
          r.Load(q);
          if (r.Count > 0)
          {
            var q2 = new UserClientRoleQuery();
            q2.Where(q2.IdUserClient == z.IdUserClient);
            var r2x = new UserClientRoleCollection();
            r2x.Load(q2);

            if (r2x.Count > 0)
            {
              r2x[0].UserClientRoleStatus = UserClientRoleStatus.Enabled.ToInt();
              r2x[0].IdSecurityRole = r[0].IdSecurityRole;
              r2x[0].Save();
            }
            else
            {
              var user = new UserClientRole();
              user.IdUserClient = z.IdUserClient;
              user.UserClientRoleStatus = UserClientRoleStatus.Enabled.ToInt();
              user.IdSecurityRole = r[0].IdSecurityRole;
              user.UserClientRoleCreatedDate = DateTime.UtcNow;
              user.UserClientRoleCreatedIdUser = dto.CreatedByIdUser;
              user.Save();
            }
          }
        }

        // Complete marks the scope to commit; the early return above leaves the scope uncompleted.
        scope.Complete();
      }

      return true;
    }

    /// <summary>
    /// Agent counterpart of AddUserCustomerClientMapping with the same steps against AgentClientMap
    /// and AgentClientLoginMap; here the saves are made without an esTransactionScope.
    /// </summary>
    public static bool AddUserAgentClientMapping(AddUserClientMappingDto dto)
    {
      var r1 = new AgentClientMapQuery("q2");
      r1.Where(r1.AgentIdClient == dto.AgentIdClient, r1.IdClient == dto.IdClient, r1.Status != AgentClientMapStatus.Cancelled.ToInt());
      var r2 = new AgentClientMapCollection();
      r2.Load(r1);
      if (r2.Count <= 0)
      {
        return false;
      }

      var z = GenerateUserClient(dto);

      var a = new AgentClientLoginMap();
      a.IdAgentClientMap = r2[0].IdAgentClientMap;
      a.IdUserClient = z.IdUserClient;
      a.Save();

      if (dto.DefaultSecurityGroupName != string.Empty)
      {
        var q = new SecurityRoleQuery();
        q.Where(q.IdClient == dto.IdClient, q.SecurityRoleName == dto.DefaultSecurityGroupName, q.SecurityRoleEnabled == true);
        if (q.GetRecordCount() <= 0)
        {
          ClientHelper.CreateSecurityRole(dto.DefaultSecurityGroupName, dto.IdClient, dto.CreatedByIdUser);
        }

        var r = new SecurityRoleCollection();
        r.Load(q);
        if (r.Count > 0)
        {
          var q2 = new UserClientRoleQuery();
          q2.Where(q2.IdUserClient == z.IdUserClient);
          var r2x = new UserClientRoleCollection();
          r2x.Load(q2);

          if (r2x.Count > 0)
          {
            r2x[0].UserClientRoleStatus = UserClientRoleStatus.Enabled.ToInt();
            r2x[0].IdSecurityRole = r[0].IdSecurityRole;
            r2x[0].Save();
          }
          else
          {
            var user = new UserClientRole();
            user.IdUserClient = z.IdUserClient;
            user.UserClientRoleStatus = UserClientRoleStatus.Enabled.ToInt();
            user.IdSecurityRole = r[0].IdSecurityRole;
            user.UserClientRoleCreatedDate = DateTime.UtcNow;
            user.UserClientRoleCreatedIdUser = dto.CreatedByIdUser;
            user.Save();
          }
        }
      }

      return true;
    }

    /// <summary>
    /// Maps the user's TimeZoneInfo id to the id TimeZoneHelper keeps for it.
    /// </summary>
    public long GetUserIdTimeZone(long idUser, long idClient)
    {
      var tz = GetUserTimeZone(idUser, idClient);
      return TimeZoneHelper.GetIdTimeZone(tz.Id);
    }

    /// <summary>
    /// Resolves a time zone id from the user's UserTimeZone, then the client's ClientTimeZone, then
    /// a fixed default, and returns TimeZoneInfo.FindSystemTimeZoneById for it. Only user or client
    /// id strings are cached (500 minutes); the default is not, and an empty cached string counts
    /// as a miss. An id unknown to the system makes FindSystemTimeZoneById throw.
    /// </summary>
    public TimeZoneInfo GetUserTimeZone(long idUser, long idClient)
    {
      var cacheKey = idUser + "_" + idClient;
      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetUserTimeZone, cacheKey);
      if (cachedItem != null && cachedItem is string)
      {
        if ((string)cachedItem != string.Empty)
        {
          return TimeZoneInfo.FindSystemTimeZoneById((string)cachedItem);
        }
      }

      var u = new User();
      // An idUser of zero or less skips the user lookup and goes straight to the client's zone.
      if (idUser > 0 && u.LoadByPrimaryKey(idUser) && u.UserTimeZone != string.Empty)
      {
        var dataToAdd = u.UserTimeZone;
        CacheGlobal.Instance.AddToCache(CacheKeys.GetUserTimeZone, dataToAdd, 500, cacheKey);
        return TimeZoneInfo.FindSystemTimeZoneById(dataToAdd);
      }

      var c = new Client();
      if (c.LoadByPrimaryKey(idClient) && c.ClientTimeZone != string.Empty)
      {
        var dataToAdd = c.ClientTimeZone;
        CacheGlobal.Instance.AddToCache(CacheKeys.GetUserTimeZone, dataToAdd, 500, cacheKey);
        return TimeZoneInfo.FindSystemTimeZoneById(dataToAdd);
      }

      return TimeZoneInfo.FindSystemTimeZoneById("AUS Eastern Standard Time");
    }

    /// <summary>
    /// Adds the creator's name and mobile columns to a caller's query by left-joining User on the
    /// given id column; the loaded rows then carry them for GetColumn or FormatDisplayName.
    /// </summary>
    public void InsertCreatedUserQuery(esDynamicQuery query, esQueryItem idUserLink)
    {
      var uqc = new UserQuery("queryUser9");
      query.Select(uqc.UserFirstName, uqc.UserLastName,
                    uqc.UserShortName, uqc.UserMobileNumber);
      query.LeftJoin(uqc).On(idUserLink == uqc.IdUser);
    }

    /// <summary>
    /// Reads first, last and short name columns by name from any loaded entity with empty defaults,
    /// so it works on User rows and on rows whose query joined these columns. Any exception gives
    /// an empty string.
    /// </summary>
    public string FormatDisplayName(esEntity dataRow)
    {
      try
      {
        var firstname = (string)dataRow.GetColumn(UserMetadata.ColumnNames.UserFirstName, string.Empty);
        var lastname = (string)dataRow.GetColumn(UserMetadata.ColumnNames.UserLastName, string.Empty);
        var shortname = (string)dataRow.GetColumn(UserMetadata.ColumnNames.UserShortName, string.Empty);

        return FormatDisplayName(firstname, lastname, shortname);
      }
      catch { }

      return string.Empty;
    }

    /// <summary>
    /// Trims both parts and returns the first name alone when the last name is empty, otherwise
    /// both joined by one space. Example: " Ann " and "Lee" give "Ann Lee"; "Ann" and "" give
    /// "Ann".
    /// </summary>
    public string FormatDisplayName(string firstname, string lastname, string shortname)
    {
      firstname = firstname.Trim();
      lastname = lastname.Trim();
      if (lastname == string.Empty)
      {
        return firstname.Trim();
      }

      return (firstname + " " + lastname).Trim();
    }

    /// <summary>
    /// Builds mobile permissions from the user's UserClient row. Each flag is true only when the
    /// mapping is Active and its stored flag is true, with null counting as false. A missing
    /// mapping leaves the dto's defaults. The result is cached for 5000 minutes either way.
    /// </summary>
    public UserPermissionsDto GetUserPermissions(long idUser, long idClient)
    {
      var cacheKey = idUser + "_" + idClient;
      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.UserPermissionDto, cacheKey);
      if (cachedItem != null && cachedItem is UserPermissionsDto)
      {
        return (UserPermissionsDto)cachedItem;
      }

      var result = new UserPermissionsDto();

      var userClientCollection = new UserClientCollection();
      var uq = new UserClientQuery();
      uq.Where(uq.IdUser == idUser, uq.IdClient == idClient);
      if (userClientCollection.Load(uq))
      {
        if (userClientCollection.Count > 0)
        {
          result.Mobile.AllowLocationView = userClientCollection[0].Status == UserClientStatus.Active.ToInt() &&
                                            userClientCollection[0].UserClientAllowMobileLocationCheck.GetValueOrDefault(false);
          result.Mobile.AllowAllocation = userClientCollection[0].Status == UserClientStatus.Active.ToInt() &&
                                          userClientCollection[0].UserClientAllowMobileAssignment.GetValueOrDefault(false);
          result.Mobile.MobileEnabled = userClientCollection[0].Status == UserClientStatus.Active.ToInt() &&
                                        userClientCollection[0].UserClientMobileEnabled.GetValueOrDefault(false);
        }
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.UserPermissionDto, result, 5000, cacheKey);

      return result;
    }

    /// <summary>
    /// Returns a home location by trying, in order, the address point of the user's headport zone,
    /// the address point found from the client's general contact address, and the user's last known
    /// position. A coordinate with zero latitude or longitude counts as not found. With nothing
    /// found an empty LocationCoord is returned.
    /// </summary>
    public static LocationCoord GetUserHomeLocation(long idUser, long idClient)
    {
      var q = new UserClientQuery();
      q.Where(q.IdClient == idClient, q.IdUser == idUser);
      var p = new UserClientCollection();
      p.Load(q);
      if (p.Count > 0)
      {
        var idZone = p[0].UserBasedHeadportIdZone.GetValueOrDefault(0);
        if (idZone > 0)
        {
          var idAddressPointHeadPort = ZoneHelper.GetZoneIdAddressPoint(idClient, idZone);
          if (idAddressPointHeadPort > 0)
          {
            var hl = AddressPointHelper.GetAddressPointLocation(idAddressPointHeadPort, idClient);
            if (hl.Lat != 0 && hl.Lng != 0)
            {
              return hl;
            }
          }
        }
      }

      // Try getting something from the client list 

      var cc = ClientContactHelper.GetClientContact(idClient, idClient, ClientContactType.General);
      if (cc != null)
      {
        var apx = new AddressPointHelper();

        var idAddressPointClient = apx.LookupIdAddressPoint(
          new ClientHelper().GetClientName(idClient),
          cc.ClientContactAddress1,
          cc.ClientContactAddress2,
          cc.ClientContactIdSuburb.GetValueOrDefault(0),
          idClient,
          false,
          string.Empty,
          string.Empty,
          string.Empty,
          string.Empty,
          null,
          new List<long>());

        if (idAddressPointClient <= 0)
        {
          // The second lookup differs only in its boolean argument and is tried when the first
          // finds no address point.
          idAddressPointClient = apx.LookupIdAddressPoint(
          new ClientHelper().GetClientName(idClient),
          cc.ClientContactAddress1,
          cc.ClientContactAddress2,
          cc.ClientContactIdSuburb.GetValueOrDefault(0),
          idClient,
          true,
          string.Empty,
          string.Empty,
          string.Empty,
          string.Empty,
          null,
          new List<long>());
        }

        if (idAddressPointClient > 0)
        {
          var hl = AddressPointHelper.GetAddressPointLocation(idAddressPointClient, idClient);
          if (hl.Lat != 0 && hl.Lng != 0)
          {
            return hl;
          }
        }
      }

      // "LastKnowLocation" might have something


      var u = new User();
      if (u.LoadByPrimaryKey(idUser))
      {
        // The last known position is used only when reported within the past three hours; a null
        // time becomes DateTime.MinValue and fails the check.
        if (u.UserLastKnownLocationTime.GetValueOrDefault(DateTime.MinValue) > DateTime.UtcNow.AddHours(-3))
        {
          return new LocationCoord(u.UserLastKnownLat, u.UserLastKnownLong);
        }
      }
      return new LocationCoord();
    }

    /// <summary>
    /// Sets the user's headport zone from a reported zone title. The client setting names the zone
    /// master. The newest enabled master of that name and an enabled zone with the title must both
    /// exist, and the user must be mapped to the client.
    /// </summary>
    public void SetCurrentHeadport(long idUser, long idClient, string currentHeadport)
    {
      var a = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ConsignmentHeadportAssignment);
      if (a != string.Empty)
      {
        var z1 = new ZoneMasterCollection();
        var z2 = new ZoneMasterQuery();
        z2.Where(z2.IdClient == idClient, z2.ZoneMasterName == a, z2.ZoneMasterStatus == ZoneMasterStatus.Enabled.ToString());
        z2.OrderBy(z2.ZoneMasterCreatedDate.Descending);
        z1.Load(z2);
        if (z1.Count > 0)
        {

          var y1 = new ZoneCollection();
          var y2 = new ZoneQuery();
          y2.Where(y2.IdZoneMaster == z1[0].IdZoneMaster, y2.ZoneStatus == ZoneStatus.Enabled.ToInt(), y2.ZoneTitle == currentHeadport);
          y1.Load(y2);
          if (y1.Count > 0)
          {
            var u1 = new UserClientCollection();
            var u2 = new UserClientQuery();
            u2.Where(u2.IdClient == idClient, u2.IdUser == idUser);
            u1.Load(u2);
            if (u1.Count > 0)
            {
              // do not send another update to the server for 14 days 
              if (u1[0].UserBasedHeadportIdZoneServerSet.GetValueOrDefault(DateTime.MinValue) < DateTime.UtcNow.AddDays(-14))
              {
                // Reached when UserBasedHeadportIdZoneServerSet is unset or older than 14 days.
                // The reported zone replaces the current one and the method ends without touching
                // that timestamp.
                u1[0].UserBasedHeadportIdZone = y1[0].IdZone;
                u1[0].Save();

                // BMS2-986 - Bring Back Get Current Headport Based On Logged In User
                return;
              }

              // Within the 14 days the zone is not changed; when it already equals the reported
              // zone, the timestamp is pushed a year back so the next call takes the branch above.
              if (u1[0].UserBasedHeadportIdZone == y1[0].IdZone)
              {
                u1[0].UserBasedHeadportIdZoneServerSet = DateTime.UtcNow.AddYears(-1);
                u1[0].Save();
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns name, email, phone and employee code for the user, cached for 500 minutes.
    /// UserShortName is filled with the formatted first and last name, not the stored short name.
    /// An unknown user gets a new empty dto, uncached.
    /// </summary>
    public UserStandingDataDto GetStandingData(long idUser)
    {
      var cacheKey = string.Format("{0}", idUser);
      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.UserStandingData, cacheKey);
      if (cachedItem != null && cachedItem is UserStandingDataDto)
      {
        return (UserStandingDataDto)cachedItem;
      }

      var result = new UserCollection();
      var s = new UserQuery();
      s.Where(s.IdUser == idUser);
      if (result.Load(s) && result.Count > 0)
      {
        var userStandingDataDto = new UserStandingDataDto();
        userStandingDataDto.UserFirstName = result[0].UserFirstName;
        userStandingDataDto.UserLastName = result[0].UserLastName;
        userStandingDataDto.UserShortName = FormatDisplayName(result[0].UserFirstName, result[0].UserLastName,
                                                              result[0].UserShortName);
        userStandingDataDto.EmailAddress = result[0].UserEmailAddress;
        userStandingDataDto.Phone = result[0].UserMobileNumber;
        userStandingDataDto.IdUser = idUser;
        userStandingDataDto.AccountCode = result[0].UserEmployeeCode;

        CacheGlobal.Instance.AddToCache(CacheKeys.UserStandingData, userStandingDataDto, 500, cacheKey);

        return userStandingDataDto;
      }

      return new UserStandingDataDto();
    }

    /// <summary>
    /// Returns id and CRC columns for active, mobile-enabled users of the client found from its
    /// unique GUID, ordered by IdUser; a null UserClientMobileEnabled counts as enabled. Exceptions
    /// are logged and whatever was loaded is returned.
    /// </summary>
    public UserCollection GetCurrentDriverDataCrc(string dortaNixUniquGuid)
    {
      var result = new UserCollection();

      try
      {
        var clientHelper = new ClientHelper();
        var idClient = clientHelper.GetIdClientFromUniqueGuid(dortaNixUniquGuid);

        var j1 = new UserClientQuery("q33");
        j1.Where(j1.IdClient == idClient, j1.Status == UserClientStatus.Active.ToInt(), j1.Or(j1.UserClientMobileEnabled.IsNull(), j1.UserClientMobileEnabled == true));
        j1.Select(j1.IdUser);

        var uq = new UserQuery("q3");
        uq.Where(uq.IdUser.In(j1));
        uq.Select(uq.IdUser, uq.UserCrc, uq.UserLastKnownLocationCrc);
        uq.OrderBy(uq.IdUser.Ascending);

        result.Load(uq);
      }
      catch (Exception ex)
      {
        ex.Log();
      }

      return result;
    }

    /// <summary>
    /// Returns users matching a logic-tree filter over driver and vehicle fields. Candidates are
    /// active, mobile-enabled or unset, non-customer logins of the client. Each is joined to its
    /// last known vehicle, its UserClient row for this client, its ASP.NET login and its headport
    /// zone. Every field is lowercased into a row keyed by the PickupAllocation3DriverList names
    /// and tested with LogicTree.IsMatch, and the matches are cached for 360 minutes per client and
    /// filter text.
    /// </summary>
    public static List<User> GetIdUserBasedOnUserVehicleFilter(long idClient, string filter)
    {
      var cacheKey = string.Format("{0}_{1}", idClient, filter);
      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdUserBasedOnUserVehicleFilter, cacheKey);
      if (cachedItem != null && cachedItem is List<User>)
      {
        return (List<User>)cachedItem;
      }

      var x = new CustomerClientLoginMapQuery("q2");
      x.Select(x.IdUserClient);

      var c = new UserClientQuery("q");
      c.Where(c.IdClient == idClient, c.Status == UserClientStatus.Active.ToInt());
      c.Where(c.Or(c.UserClientMobileEnabled.IsNull(), c.UserClientMobileEnabled == true));
      c.Where(c.IdUserClient.NotIn(x));
      c.Select(c.IdUser);

      var q = new UserQuery("q2");

      var vq = new VehicleQuery("q3");
      var uq = new UserClientQuery("q4");

      var aq = new AspNetUsersQuery("q6");
      var zq = new ZoneQuery("q7");

      q.LeftJoin(vq).On(q.UserLastKnownIdVehicle == vq.IdVehicleInfo);
      q.LeftJoin(uq).On(q.IdUser == uq.IdUser, uq.IdClient == idClient);
      q.LeftJoin(aq).On(q.IdUserAsp == aq.Id);
      q.LeftJoin(zq).On(uq.UserBasedHeadportIdZone == zq.IdZone);

      q.Where(q.IdUser.In(c));
      q.Select(q.IdUser, q.UserShortName, q.UserFirstName, q.UserLastName, vq.IdVehicleInfo, vq.VehicleTypeTag,
                vq.VehicleRego, vq.VehicleName, uq.Status, q.UserStatus, uq.UserBasedHeadportIdZone,
                aq.UserName, vq.VehicleMake, vq.VehicleModel, vq.VehicleAssestNumber, zq.ZoneTitle, uq.UserClientMemo, q.UserMobileNumber);
      q.OrderBy(q.UserFirstName.Ascending, q.UserLastName.Ascending);

      var u = new UserCollection();
      u.Load(q);

      // The rules map a user id to rule names; a user with no entry gets an empty rule name field.
      var rules = AutoAllocationHelper.GetDriverNameToRuleNames(idClient);

      var uhx = new UserHelper();

      var result = new List<User>();
      foreach (var user in u)
      {
        var ruleNames = string.Empty;
        if (rules.ContainsKey(user.IdUser))
        {
          foreach (var ruleName in rules[user.IdUser])
          {
            ruleNames += (ruleNames == string.Empty ? "" : ",") + ruleName;
          }

          // Several rule names are joined with commas and wrapped in double brackets: north and
          // south give "[[north,south]]", while a lone north stays "north".
          if (ruleNames.Contains(","))
          {
            ruleNames = string.Format("[[{0}]]", ruleNames);
          }
        }

        var dataRow = new Dictionary<string, object>();
        dataRow.Add(LogicRuleFields.PickupAllocation3DriverList.DriverName.ToString(), uhx.FormatDisplayName(user).ToLower());
        // Joined columns are read by their own names, with an empty default passed to GetColumn.
        dataRow.Add(LogicRuleFields.PickupAllocation3DriverList.LoginName.ToString(), ((string)user.GetColumn("UserName", "")).ToLower());
        dataRow.Add(LogicRuleFields.PickupAllocation3DriverList.DriversHeadport.ToString(), ((string)user.GetColumn("ZoneTitle", "")).ToLower());
        
        dataRow.Add(LogicRuleFields.PickupAllocation3DriverList.VehicleType.ToString(), ((string)user.GetColumn("VehicleTypeTag", "")).ToLower());
        dataRow.Add(LogicRuleFields.PickupAllocation3DriverList.VehicleName.ToString(), ((string)user.GetColumn("VehicleName", "")).ToLower());
        dataRow.Add(LogicRuleFields.PickupAllocation3DriverList.VehicleRego.ToString(), ((string)user.GetColumn("VehicleRego", "")).ToLower());
        dataRow.Add(LogicRuleFields.PickupAllocation3DriverList.VehicleMake.ToString(), ((string)user.GetColumn("VehicleMake", "")).ToLower());
        dataRow.Add(LogicRuleFields.PickupAllocation3DriverList.VehicleModel.ToString(), ((string)user.GetColumn("VehicleModel", "")).ToLower());
        dataRow.Add(LogicRuleFields.PickupAllocation3DriverList.VehicleAssestNumber.ToString(), ((string)user.GetColumn("VehicleAssestNumber", "")).ToLower());

        dataRow.Add(LogicRuleFields.PickupAllocation3DriverList.AutoAllocationRuleName.ToString(), ruleNames.ToLower());
        dataRow.Add(LogicRuleFields.PickupAllocation3DriverList.UserMemo.ToString(), ((string)user.GetColumn("UserClientMemo", "")).ToLower());

        // A new LogicTree is built for each user, and every row is tested against the same filter
        // string.
        var tree = new LogicTree();
        if (tree.IsMatch(dataRow, filter))
        {
          result.Add(user);
        }
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.GetIdUserBasedOnUserVehicleFilter, result, 360, cacheKey);

      return result;
    }

    /// <summary>
    /// Zone 0 means no headport filter; drivers are the mobile-enabled subset of the staff list.
    /// </summary>
    public static UserCollection GetCurrentDriverlist(long idClient)
    {
      return GetCurrentDriverlist(idClient, 0);
    }

    public static UserCollection GetCurrentDriverlist(long idClient, long idZoneHeadport)
    {
      return GetCurrentStafflist(idClient, idZoneHeadport, true);
    }

    public static UserCollection GetCurrentEmployeelist(long idClient)
    {
      return GetCurrentEmployeelist(idClient, 0);
    }

    public static UserCollection GetCurrentEmployeelist(long idClient, long idZoneHeadport)
    {
      return GetCurrentStafflist(idClient, idZoneHeadport, false);
    }

    /// <summary>
    /// Returns the client's active, non-customer staff ordered by first and last name, with
    /// UserClientMemo added. driversOnly keeps mobile-enabled or unset rows. A non-zero zone keeps
    /// users of that zone or with no zone. When the current user is limited to agent clients, only
    /// users of those agents are returned.
    /// </summary>
    private static UserCollection GetCurrentStafflist(long idClient, long idZoneHeadport, bool driversOnly)
    {
      // Key example: client 5, zone 0, drivers only gives "5_0_True"; an agent limit appends an
      // underscore and the ids from StringArray("|"), so limited and unlimited callers keep
      // separate entries.
      var cacheKey = string.Format("{0}_{1}_{2}", idClient, idZoneHeadport, driversOnly.ToString());

      var userSecurity = UserSecurityDto.GetCurrentUser();
      if (userSecurity != null && userSecurity.LimitAgentIdClient.Count > 0)
      {
        cacheKey += "_" + userSecurity.LimitAgentIdClient.StringArray("|");
      }

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCurrentDriverlist, cacheKey);
      if (cachedItem != null && cachedItem is UserCollection)
      {
        return (UserCollection)cachedItem;
      }

      var result = new UserCollection();
      try
      {
        var x = new CustomerClientLoginMapQuery("q2");
        x.Select(x.IdUserClient);

        var q = new UserClientQuery("q");
        q.Where(q.IdClient == idClient, q.Status == UserClientStatus.Active.ToInt());
        if (driversOnly)
        {
          q.Where(q.Or(q.UserClientMobileEnabled.IsNull(), q.UserClientMobileEnabled == true));
        }
        if (idZoneHeadport != 0)
        {
          q.Where(q.Or(q.UserBasedHeadportIdZone == idZoneHeadport, q.UserBasedHeadportIdZone.IsNull()));
        }

        q.Where(q.IdUserClient.NotIn(x));
        q.Select(q.IdUser);

        var w = new UserQuery("q2");
        var w1 = new UserClientQuery("q3");

        w.LeftJoin(w1).On(w.IdUser == w1.IdUser, w1.IdClient == idClient);
        w.SelectAll();
        w.Select(w1.UserClientMemo);
        w.Where(w.IdUser.In(q));

        if (userSecurity != null && userSecurity.LimitAgentIdClient.Count > 0)
        {
          var i = new List<long>();
          i = AgentHelper.GetIdUserListForAgent(idClient, userSecurity.LimitAgentIdClient);
          // An empty agent user list becomes { 0 } so the IN clause still has a value, matching
          // only IdUser 0.
          if (i.Count == 0)
          {
            i.Add(0);
          }

          w.Where(w.IdUser.In(i.ToArray()));
        }

        w.OrderBy(w.UserFirstName.Ascending, w.UserLastName.Ascending);

        result.Load(w);

        // Only a successful load is cached; after an exception the collection is returned
        // uncached.
        CacheGlobal.Instance.AddToCache(CacheKeys.GetCurrentDriverlist, result, 120, cacheKey);
      }
      catch (Exception ex)
      {
        ex.Log();
      }

      return result;
    }

    /// <summary>
    /// Loads full User rows for the ids. An empty list returns an empty collection without a query,
    /// and exceptions are swallowed silently.
    /// </summary>
    public UserCollection GetFullUserList(List<long> idUserList)
    {
      var result = new UserCollection();
      if (idUserList.Count <= 0)
      {
        return result;
      }

      try
      {
        var uqx = new UserQuery();
        uqx.Where(uqx.IdUser.In(idUserList.ToArray()));
        result.Load(uqx);
      }
      catch (Exception)
      {
      }

      return result;
    }

    /// <summary>
    /// Returns the clients the user has an Active mapping to, copied out of the ClientCollection
    /// into a list.
    /// </summary>
    public List<Client> GetClientsLinked(long idUser)
    {
      var result = new ClientCollection();

      var q = new UserClientQuery("q");
      q.Select(q.IdClient);
      q.Where(q.IdUser == idUser, q.Status == UserClientStatus.Active.ToInt());

      var q2 = new ClientQuery("q1");
      q2.Where(q2.IdClient.In(q));
      result.Load(q2);

      var list = new List<Client>();
      foreach (var client in result)
      {
        list.Add(client);
      }

      return list;
    }

    public static string UserEmailAddress(long idUser)
    {
      return UserEmailAddress(idUser, true);
    }
    /// <summary>
    /// Returns the user's email, falling back to the first linked client's email when it is empty
    /// and fallBackToClientEmail is set. An unknown user returns an empty string, uncached;
    /// otherwise the value is cached for 360 minutes under the user id alone.
    /// </summary>
    public static string UserEmailAddress(long idUser, bool fallBackToClientEmail)
    {
      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.UserEmailAddress, idUser.ToString()); ;
      if (cachedItem != null && cachedItem is string)
      {
        return (string)cachedItem;
      }

      var user = new User();
      if (user.LoadByPrimaryKey(idUser) == false)
      {
        return string.Empty;
      }

      var email = user.UserEmailAddress;
      if (email == string.Empty && fallBackToClientEmail)
      {
        var clients = new UserHelper().GetClientsLinked(idUser);
        if (clients.Count >= 1)
        {
          email = clients[0].ClientEmailAddress;
        }
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.UserEmailAddress, email, 360, idUser.ToString());

      return email;
    }

    /// <summary>
    /// Emails a password reset message and records the reset code. The code is a GUID with dashes
    /// removed, merged into the PasswordResetEmail template with the display name, login name and
    /// site URL. The client is the user's last client, else their newest non-cancelled mapping. An
    /// empty or invalid address is replaced by the client's reset address when that one is valid.
    /// Returns the send result.
    /// </summary>
    public bool SendOutPasswordResetEmail(string emailAddress, long idUser)
    {
      var loginName = GetLoginUserName(idUser);
      var displayName = GetDisplayName(idUser);
      var handle = Guid.NewGuid().ToString().Replace("-", "");
      IDictionary<string, object> obj1 = new ExpandoObject();
      obj1.Add("Name", displayName);
      obj1.Add("Code", handle);
      obj1.Add("Username", loginName);

      var idClient = 0L;

      var user = new User();
      if (user.LoadByPrimaryKey(idUser))
      {
        idClient = user.UserLastIdClient.GetValueOrDefault(0);
      }

      if (idClient <= 0)
      {
        var userClientList = new UserClientQuery();
        userClientList.Where(userClientList.IdUser == idUser,
                  userClientList.Status != UserClientStatus.Cancelled.ToInt());
        // Descending IdUserClient picks the most recently created mapping.
        userClientList.OrderBy(userClientList.IdUserClient.Descending);

        var uc = new UserClientCollection();
        uc.Load(userClientList);
        if (uc.Count > 0)
        {
          idClient = uc[0].IdClient.GetValueOrDefault(0);
        }
      }

      var cs = ClientHelper.GetClientSetupSettings(idClient, idClient);
      if (emailAddress == null || emailAddress == string.Empty || emailAddress.IsValidEmailAddress() == false)
      {
        if (cs != null && cs.ClientEmailAddressPasswordReset != null && cs.ClientEmailAddressPasswordReset != string.Empty && cs.ClientEmailAddressPasswordReset.IsValidEmailAddress())
        {
          emailAddress = cs.ClientEmailAddressPasswordReset;
        }
      }

      obj1.Add("Url", Consts.DortaNixCostCenterValues.GetDomainNameWithHttp(idClient));

      var emailDto = MergeDocumentHelper.GetMergedEmail("PasswordResetEmail", obj1, EmailAccountRuleHelper.GetClientDefaultsEmailSmtpMap(idClient), idClient);
      emailDto.InsertEmailTo(emailAddress);

      var result = new EmailProxy().SendEmail(emailDto);
      if (result || result == false)
      {
        // The saved row pairs the code sent in the email with the user and the address used,
        // marked as not yet activated.
        var userPasswordReset = new UserPasswordReset();
        userPasswordReset.IdUser = idUser;
        userPasswordReset.UserEmailUsed = emailAddress;
        userPasswordReset.UserPasswordActivated = false;
        userPasswordReset.UserPasswordCode = handle;
        userPasswordReset.UserPasswordResetDate = DateTime.UtcNow;
        userPasswordReset.Save();
      }

      return result;
    }

    /// <summary>
    /// Finds or creates the User row for an ASP.NET user id without setting an email.
    /// </summary>
    public User AddUser(string userIdAspTable)
    {
      return AddUser(userIdAspTable, string.Empty);
    }

    /// <summary>
    /// Returns the User already mapped to this ASP.NET id when there is one. Otherwise it checks
    /// that the ASP.NET row exists on the read-write database, returning null if not, and creates a
    /// Pending User named from the login.
    /// </summary>
    public User AddUser(string userIdAspTable, string emailAddress)
    {
      var idUser = GetIdUser(userIdAspTable);
      if (idUser > 0)
      {
        var q = new User();
        if (q.LoadByPrimaryKey(idUser))
        {
          return q;
        }
      }

      var u = new AspNetUsersQuery();
      u.ReadWriteDb();
      u.Where(u.Id == userIdAspTable);
      if (u.GetRecordCount() <= 0)
      {
        return null;
      }

      var asp = new AspNetUsersCollection();
      asp.Load(u);
      if (asp.Count > 0)
      {
        var userName = asp[0].UserName;

        var firstName = userName;
        var lastName = string.Empty;
        // The first name is the part before @ only when something follows it: "bob@site" gives
        // "bob", while "bob@" stays "bob@". The last name stays empty and the short name is the
        // full login.
        if (firstName.Contains("@") && firstName.Length > firstName.IndexOf("@") + 1)
        {
          firstName = firstName.Substring(0, firstName.IndexOf("@"));
        }

        var user = new User();
        user.IdUserAsp = userIdAspTable;
        user.UserCreatedDate = DateTime.UtcNow;
        user.UserStatus = UserStatus.Pending.ToInt();
        user.UserFirstName = firstName;
        user.UserLastName = lastName;
        user.UserShortName = asp[0].UserName;
        if (emailAddress != null && emailAddress != string.Empty)
        {
          user.UserEmailAddress = emailAddress;
        }

        user.Save();

        return user;
      }

      return null;
    }

    /// <summary>
    /// Maps an ASP.NET user id to IdUser, caching found ids for 5000 minutes; 0 means not found and
    /// is not cached.
    /// </summary>
    public long GetIdUser(string idAspUser)
    {
      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.UserIdAspMapping, idAspUser);
      if (cachedItem != null && cachedItem is long)
      {
        return (long)cachedItem;
      }

      var result = new UserCollection();
      var q = new UserQuery();
      q.Where(q.IdUserAsp == idAspUser);
      if (result.Load(q) && result.Count > 0)
      {
        CacheGlobal.Instance.AddToCache(CacheKeys.UserIdAspMapping, result[0].IdUser, 5000, idAspUser);
        return result[0].IdUser;
      }

      return 0;
    }

    /// <summary>
    /// Reverse of GetIdUser; an unknown user returns an empty string without caching.
    /// </summary>
    public string GetIdAspUser(long idUser)
    {
      var cacheKey = idUser.ToString();

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdAspUser, cacheKey);
      if (cachedItem != null && cachedItem is string)
      {
        return (string)cachedItem;
      }

      var result = new UserCollection();
      var q = new UserQuery();
      q.Where(q.IdUser == idUser);
      if (result.Load(q) && result.Count > 0)
      {
        CacheGlobal.Instance.AddToCache(CacheKeys.GetIdAspUser, result[0].IdUserAsp, 5000, cacheKey);

        return result[0].IdUserAsp;
      }

      return string.Empty;
    }

    /// <summary>
    /// Returns the headport zone id from the user's UserClient row, 0 for no zone or no row. A
    /// found row is cached for 600 minutes even when its zone is 0; a missing row is not cached.
    /// </summary>
    public long GetLoginUserHeadportIdZone(long idUser, long idClient)
    {
      if (idUser <= 0)
      {
        return 0;
      }

      var cacheKey = idUser + "_" + idClient;

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetLoginUserHeadportIdZone, cacheKey);
      if (cachedItem != null && cachedItem is long)
      {
        return (long)cachedItem;
      }

      var userClientCollection = new UserClientCollection();
      var q = new UserClientQuery();
      q.Where(q.IdUser == idUser, q.IdClient == idClient);
      if (userClientCollection.Load(q))
      {
        if (userClientCollection.Count > 0)
        {
          CacheGlobal.Instance.AddToCache(CacheKeys.GetLoginUserHeadportIdZone, userClientCollection[0].UserBasedHeadportIdZone.GetValueOrDefault(0), 600, cacheKey);
          return userClientCollection[0].UserBasedHeadportIdZone.GetValueOrDefault(0);
        }
      }

      return 0;
    }

    /// <summary>
    /// Returns the ASP.NET login name for an IdUser. Both the User and the ASP.NET row must load,
    /// otherwise the result is "Unknown", which is not cached.
    /// </summary>
    public string GetLoginUserName(long idUser)
    {
      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetLoginUserNameByIdUser, idUser.ToString());
      if (cachedItem != null && cachedItem is string)
      {
        return (string)cachedItem;
      }

      var u = new User();
      var au = new AspNetUsers();
      if (u.LoadByPrimaryKey(idUser) && au.LoadByPrimaryKey(u.IdUserAsp))
      {
        CacheGlobal.Instance.AddToCache(CacheKeys.GetLoginUserNameByIdUser, au.UserName, 5000, idUser.ToString());
        return au.UserName;
      }

      return "Unknown";
    }

    /// <summary>
    /// The same lookup starting from an ASP.NET id, cached under a different category from the
    /// IdUser version.
    /// </summary>
    public string GetLoginUserName(string idAspUser)
    {
      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetLoginUserName, idAspUser.ToString());
      if (cachedItem != null && cachedItem is string)
      {
        return (string)cachedItem;
      }

      var au = new AspNetUsers();
      if (au.LoadByPrimaryKey(idAspUser))
      {
        CacheGlobal.Instance.AddToCache(CacheKeys.GetLoginUserName, au.UserName, 5000, idAspUser.ToString());
        return au.UserName;
      }

      return "Unknown";
    }

    /// <summary>
    /// Classifies a login as Customer if its UserClient row for the client has a customer login
    /// map, else Agent if it has an agent login map, else Staff. Customer is checked first, so a
    /// row in both maps counts as Customer. The result is cached as an int for 5000 minutes.
    /// </summary>
    public static LoginEntityType GetUserLoginType(long idClient, long idUser)
    {
      var cacheKey = string.Format("{0}_{1}", idClient, idUser);

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetUserLoginType, cacheKey);
      if (cachedItem != null && cachedItem is int)
      {
        return ((int)cachedItem).ToEnum<LoginEntityType>();
      }

      var q = new UserClientQuery("q1");
      q.Where(q.IdClient == idClient, q.IdUser == idUser);
      q.Select(q.IdUserClient);
      var q2 = new CustomerClientLoginMapQuery("q2");
      q2.Where(q2.IdUserClient.In(q));

      var q1 = new UserClientQuery("q3");
      q1.Where(q1.IdClient == idClient, q1.IdUser == idUser);
      q1.Select(q1.IdUserClient);
      var q3 = new AgentClientLoginMapQuery("q4");
      q3.Where(q3.IdUserClient.In(q1));

      var result = LoginEntityType.Staff;
      if (q2.GetRecordCount() > 0)
      {
        result = LoginEntityType.Customer;
      }
      else if (q3.GetRecordCount() > 0)
      {
        result = LoginEntityType.Agent;
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.GetUserLoginType, result.ToInt(), 5000, cacheKey);

      return result;
    }


    /// <summary>
    /// Returns the user's mobile number, cached for 500 minutes; a non-positive id or an unknown
    /// user gives an empty string.
    /// </summary>
    public static string GetUserPhoneNumber(long idUser)
    {
      if (idUser > 0)
      {
        var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetUserPhoneNumber, idUser.ToString());
        if (cachedItem != null && cachedItem is string)
        {
          return (string)cachedItem;
        }

        var result = new UserCollection();
        var q = new UserQuery();
        q.Select(q.UserMobileNumber);
        q.Where(q.IdUser == idUser);
        if (result.Load(q) && result.Count > 0)
        {
          var val = result[0].UserMobileNumber;
          CacheGlobal.Instance.AddToCache(CacheKeys.GetUserPhoneNumber, val, 500, idUser.ToString());
          return val;
        }
      }

      return "";
    }

    /// <summary>
    /// Returns the formatted display name, cached for 500 minutes. A non-positive id gives an empty
    /// string and an unknown user "Unknown", neither cached.
    /// </summary>
    public string GetDisplayName(long idUser)
    {
      if (idUser > 0)
      {
        var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetUserName, idUser.ToString());
        if (cachedItem != null && cachedItem is string)
        {
          return (string)cachedItem;
        }

        var result = new UserCollection();
        var q = new UserQuery();
        q.Where(q.IdUser == idUser);
        q.Select(q.UserFirstName, q.UserLastName, q.UserShortName);
        if (result.Load(q) && result.Count > 0)
        {
          var val = FormatDisplayName(result[0]);
          CacheGlobal.Instance.AddToCache(CacheKeys.GetUserName, val, 500, idUser.ToString());
          return val;
        }

        return "Unknown";
      }

      return "";
    }

    /// <summary>
    /// True when the user has a non-cancelled mapping to the client, or failing that to the system
    /// client. The system-client check runs through this same method, is cached under its own key,
    /// and goes no deeper because its idClient already equals Consts.SystemIdClient. Example: a
    /// user mapped only to the system client counts as linked to every client.
    /// </summary>
    public bool IsUserLinkedToIdClient(long idUser, long idClient)
    {
      var cacheKey = string.Format("{0}_{1}", idUser, idClient);

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.IdUserLinkedToIdClient, cacheKey);
      if (cachedItem != null && cachedItem is bool)
      {
        return (bool)cachedItem;
      }

      var u = new UserClientQuery();
      u.Where(u.IdClient == idClient, u.IdUser == idUser, u.Status.NotEqual(UserClientStatus.Cancelled.ToInt()));
      var result = u.GetRecordCount() > 0;

      if (result == false)
      {
        if (idClient != Consts.SystemIdClient)
        {
          result = IsUserLinkedToIdClient(idUser, Consts.SystemIdClient);
        }
      }

      CacheGlobal.Instance.AddToCache(CacheKeys.IdUserLinkedToIdClient, result, 120, cacheKey);

      return result;
    }

    /// <summary>
    /// Returns ids of enabled zones in the client's headport master whose titles appear in the
    /// user's comma-separated allocate or track headport lists, compared with commas removed from
    /// the titles. The two lists are merged without duplicates and compared as split, without
    /// trimming. Zones come back in title order, and the result is cached for 5000 minutes only
    /// when the master is found.
    /// </summary>
    internal List<long> GetAllHeadportsForHighlevelMobileRequirements(long idUser, long idClient)
    {
      var cacheKey = idUser + "_" + idClient;

      var cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAllHeadportsForHighlevelMobileRequirements, cacheKey);
      if (cachedItem != null && cachedItem is List<long>)
      {
        return (List<long>)cachedItem;
      }

      var result = new List<long>();

      var x = new UserClientCollection();
      var xq = new UserClientQuery();
      xq.Where(xq.IdClient == idClient, xq.IdUser == idUser);
      x.Load(xq);
      if (x.Count > 0)
      {
        var headportList = ClientSettingsHelper.GetString(idClient, ClientSettingsNames.ConsignmentHeadportAssignment);
        var headports = new List<string>();
        foreach (var item in x[0].UserClientMobileHeadportToAllocate.Split(new char[] { ',' }))
        {
          if (headports.Contains(item) == false)
          {
            headports.Add(item);
          }
        }
        foreach (var item in x[0].UserClientMobileHeadportToTrack.Split(new char[] { ',' }))
        {
          if (headports.Contains(item) == false)
          {
            headports.Add(item);
          }
        }

        if (headportList != string.Empty)
        {
          var z1 = new ZoneMasterCollection();
          var z2 = new ZoneMasterQuery();
          z2.Where(z2.IdClient == idClient, z2.ZoneMasterName == headportList, z2.ZoneMasterStatus == ZoneMasterStatus.Enabled.ToString());
          z2.OrderBy(z2.ZoneMasterCreatedDate.Descending);
          z1.Load(z2);
          if (z1.Count > 0)
          {
            var y1 = new ZoneCollection();
            var y2 = new ZoneQuery();
            y2.Where(y2.IdZoneMaster == z1[0].IdZoneMaster, y2.ZoneStatus == ZoneStatus.Enabled.ToInt());
            y2.OrderBy(y2.ZoneTitle.Ascending);
            y1.Load(y2);

            foreach (var item in y1)
            {
              // A title such as "A,B" is compared as "AB", since the user's lists are split on
              // commas.
              var title = item.ZoneTitle.Replace(",", "");
              if (headports.Contains(title))
              {
                result.Add(item.IdZone);
              }
            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetAllHeadportsForHighlevelMobileRequirements, result, 5000, cacheKey);
          }
        }
      }

      return result;
    }

    public static bool CacheCommon
    {
      get;
      set;
    }
  }
}
