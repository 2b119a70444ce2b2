/*
 * Serves the help system: the help menu tree, CRC fingerprints of the menu and module tables, and
 * the list of help texts for widgets. The menu tree and the widget list are kept in the global
 * cache. The tree is built by recursive per-node queries under a global lock.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;
using BusinessObjects;
using System.Data.SqlTypes;
using EntitySpaces.DynamicQuery;

namespace DortaNix.Common.DataAssistance
{
  /// <summary>
  /// Pairs a help module's display name with its converted content. The constructor starts both as
  /// empty strings, never null.
  /// </summary>
  [Serializable]
  public class WidgetHelpListDto
  {
    public WidgetHelpListDto()
    {
      HelpContentName = string.Empty;
      HelpContent = string.Empty;
    }

    public string HelpContentName { get; set; }
    public string HelpContent { get; set; }
  }

  /// <summary>
  /// A node in the help menu tree. Children starts as an empty list so the loader can add to it
  /// straight away.
  /// </summary>
  [Serializable]
  public class HelpMenuNode
  {
    public HelpMenuNode()
    {
      Title = string.Empty;
      Enabled = true;
      Children = new List<HelpMenuNode>();
      IdHelpMenu = 0;
      UniqueId = string.Empty;
    }

    public string Title { get; set; }
    public bool Enabled { get; set; }
    public long IdHelpMenu { get; set; }
    public string UniqueId { get; set; }
    public List<HelpMenuNode> Children { get; set; }
  }

  public class HelpMenuHelper
  {
    /// <summary>
    /// Joins every menu row's CRC, each prefixed with "_", in ascending shared-id order, then takes
    /// a CRC32 of the result. For example, rows with CRCs "A" and "B" give "_A_B". Sorting makes
    /// the fingerprint independent of row storage order. An empty table hashes the empty string.
    /// </summary>
    public static string GetHelpMenuListCrc()
    { 
        HelpMenuQuery query = new HelpMenuQuery();
        query.Select(query.HelpMenuUniqueSharedID, query.HelpMenuCrc);

        query.OrderBy(query.HelpMenuUniqueSharedID.Ascending);
        HelpMenuCollection table = new HelpMenuCollection();
        table.Load(query);

        string crcTableData = string.Empty;
        foreach (HelpMenu p in table)
        {
          crcTableData = crcTableData + "_" + p.HelpMenuCrc;
        }

      return HelperMethods.CalcCrc32(crcTableData);
    }

    /// <summary>
    /// Same fingerprint as the menu version, built from the help module table's CRCs.
    /// </summary>
    public static string GetHelpContentListCrc()
    {
      HelpModuleQuery query = new HelpModuleQuery();
      query.Select(query.HelpModuleUniqueSharedId, query.HelpModuleCrc);

      query.OrderBy(query.HelpModuleUniqueSharedId.Ascending);
      HelpModuleCollection table = new HelpModuleCollection();
      table.Load(query);

      string crcTableData = string.Empty;
      foreach (HelpModule p in table)
      {
        crcTableData = crcTableData + "_" + p.HelpModuleCrc;
      }

      return HelperMethods.CalcCrc32(crcTableData);
    }

    /// <summary>
    /// Uses double-checked caching. The cache is read once without the lock, then read again after
    /// taking the global lock, so only one caller builds the tree while others wait and reuse it.
    /// The lock is released in finally even if loading throws.
    /// </summary>
    public static List<HelpMenuNode> GetHelpMenu()
    {
      object cache = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetHelpMenu);
      if (cache != null && cache is HelpMenuNode)
        return ((HelpMenuNode)cache).Children;
      try
      {
        GeneralHelper.ObtainGlobalLock(GlobalLocks.GetHelpMenu);

        cache = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetHelpMenu);
        if (cache != null && cache is HelpMenuNode)
          return ((HelpMenuNode)cache).Children;

        // The synthetic root has IdHelpMenu 0, so the loader starts with rows whose parent is
        // null. Only the root's Children are returned. The tree is cached for 500 only when it has
        // at least one top-level item.
        HelpMenuNode masterNode = new HelpMenuNode();
        LoadMenuList(masterNode);
        if (masterNode.Children.Count > 0)
          CacheGlobal.Instance.AddToCache(CacheKeys.GetHelpMenu, masterNode, 500);

        return masterNode.Children;
      }
      finally
      {
        GeneralHelper.ReleaseLock(GlobalLocks.GetHelpMenu);
      }
    }

    /// <summary>
    /// Fills the tree depth-first with one query per node, children ordered by HelpMenuIndex.
    /// Deleted rows and their subtrees are skipped. Rows that are not deleted but not Active still
    /// appear, with Enabled false.
    /// </summary>
    private static void LoadMenuList(HelpMenuNode parent)
    {
      HelpMenuCollection collection = new HelpMenuCollection();

      HelpMenuQuery query = new HelpMenuQuery();

      if (parent.IdHelpMenu > 0)
      {
        query.Where(query.ParentIdHelpMenu.Equal(parent.IdHelpMenu));
      }
      else
      {
        query.Where(query.ParentIdHelpMenu.IsNull());
      }

      query.Where(query.HelpMenuStatus.NotEqual(HelpMenuStatus.Deleted.ToInt()));
      query.OrderBy(query.HelpMenuIndex.Ascending);

      collection.Load(query);

      foreach (HelpMenu helpMenu in collection)
      {
        HelpMenuNode node = new HelpMenuNode();
        node.UniqueId = helpMenu.HelpMenuUniqueSharedID;
        node.IdHelpMenu = helpMenu.IdHelpMenu;
        node.Title = helpMenu.HelpMenuTitle;
        node.Enabled = (helpMenu.HelpMenuStatus == HelpMenuStatus.Active.ToInt());

        parent.Children.Add(node);

        LoadMenuList(node);
      }
    }

    /// <summary>
    /// Finds the non-deleted menu titled "HelpWidgets". If there are several, the highest id wins.
    /// Returns 0 when none exists.
    /// </summary>
    public static long GetIdHelpMenuForHelpWidget()
    {
      var query = new HelpMenuQuery();
      query.Where(query.HelpMenuStatus.NotEqual(HelpMenuStatus.Deleted.ToInt()), query.HelpMenuTitle.Equal("HelpWidgets"));
      var helpMenuCollection = new HelpMenuCollection();
      query.OrderBy(query.IdHelpMenu.Descending);
      helpMenuCollection.Load(query);
      if (helpMenuCollection.Count > 0)
      {
        return helpMenuCollection[0].IdHelpMenu;
      }
      return 0;
    }

    public  static List<WidgetHelpListDto> GetWidgetHelpList()
    {
      // This cache check takes no lock, so parallel callers on a cache miss may each build and
      // store the list.
      object cache = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetWidgetHelpList);
      if (cache != null && cache is List<WidgetHelpListDto>)
        return (List<WidgetHelpListDto>)cache;

      List<WidgetHelpListDto> widgetHelpList = new List<WidgetHelpListDto>();

      long idHelpMenu = GetIdHelpMenuForHelpWidget();

      if (idHelpMenu > 0)
      {
        HelpModuleQuery helpModuleQuery = new HelpModuleQuery();
        helpModuleQuery.Where(helpModuleQuery.IdHelpMenu.Equal(idHelpMenu), helpModuleQuery.HelpModuleStatus.Equal(HelpModuleStatus.Active.ToInt()));

        helpModuleQuery.OrderBy(helpModuleQuery.HelpModuleTitle.Ascending);

        HelpModuleCollection helpModuleCollection = new HelpModuleCollection();

        helpModuleCollection.Load(helpModuleQuery);

        foreach (var helpModule in helpModuleCollection)
        {
          var helpContentName = helpModule.HelpModuleTitle;
          // The title is cut before the first "[". For example, "Routes [map]" becomes "Routes "
          // with its trailing space kept.
          if (helpContentName.Contains("["))
            helpContentName = helpContentName.Substring(0, helpContentName.IndexOf("["));

          var widgetHelp = new WidgetHelpListDto()
          {
            HelpContentName = helpContentName,
            HelpContent = helpModule.HelpModuleContent.ConvertDortaNixMarkup()
          };
          widgetHelpList.Add(widgetHelp);
        }
      }
      
      // The list is cached even when empty, so a missing HelpWidgets menu is not queried again
      // until the entry expires.
      CacheGlobal.Instance.AddToCache(CacheKeys.GetWidgetHelpList, widgetHelpList, 120);
      return widgetHelpList;
    }
  }
}
