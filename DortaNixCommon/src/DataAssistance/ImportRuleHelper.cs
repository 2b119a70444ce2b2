/*
 * Looks up import rule data for a client, caching each result in CacheGlobal. Each lookup method
 * first tries the cache under its own CacheKeys entry. On a miss it queries ImportRule, usually
 * against the client's assigned database group, then caches the result, including 0 or empty when
 * nothing matched. Exceptions are logged, and the method returns its default of 0 or an empty
 * string. GetImportRule always returns 0.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class ImportRuleHelper
    {
        /// <summary>
        /// Import rule check is disabled - new import rule system ISA Ftp Agent checks for allowed IP,  
        /// </summary>
        public static long GetImportRule(long idClient, string importToken)
        {
            //Import rules are now disabled
            return 0;
        }

        /// <summary>
        /// Returns the id of an enabled Mivorix-framework rule with this code for the client, or 0
        /// when there is none or an error occurs.
        /// </summary>
        public static long GetIdImportRuleGivenMivorixCode(long idClient, string MivorixCode)
        {
            long idImportRule = 0;
            try
            {
                // The key joins client id and code, e.g. client 42 with code "AB" gives "42_AB".
                string cacheKey = idClient.ToString() + "_" + MivorixCode;
                object iCache = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetIdImportRuleGivenMivorixCode, cacheKey);
                // The type check means a cached value of any other type is ignored and the
                // database is queried again.
                if (iCache != null && iCache is long) { return (long) iCache; }



                BusinessObjects.ImportRuleQuery q = new BusinessObjects.ImportRuleQuery();
                // The query is sent to the database group assigned to this client.
                q.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                // Framework and status are stored as text and compared against the enum member
                // names.
                q.Where(q.IdClient == idClient,
                    q.ImportFramework == Enumerator.ImportFramework.Mivorix.ToString(),
                    q.ImportMivorixCode == MivorixCode,
                    q.ImportRuleStatus == ImportRuleStatus.Enabled.ToString()
                    );
                
                BusinessObjects.ImportRuleCollection iCollection = new BusinessObjects.ImportRuleCollection();
                iCollection.Load(q);
                if (iCollection.Count > 0)
                {
                    // If several rules match, the first loaded row wins.
                    idImportRule = iCollection[0].IdImportRule;
                }             


                // A zero result is cached as well, so a code with no rule is not queried again
                // until the entry expires. After an exception nothing is cached.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetIdImportRuleGivenMivorixCode, idImportRule, 120, cacheKey);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return idImportRule;
        }

        /// <summary>
        /// Returns the rule's name, or an empty string when the rule is not found or the lookup
        /// fails.
        /// </summary>
        public static string GetImportNameFromImportRule(long idClient, long idImportRule)
        {
            string importName = string.Empty;
            try
            {
                string cacheKey = idClient.ToString() + "_" + idImportRule.ToString();
                object iCache = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetImportNameFromImportRule, cacheKey);
                if (iCache != null && iCache is string) { return (string) iCache; }



                BusinessObjects.ImportRuleQuery q = new BusinessObjects.ImportRuleQuery();
                q.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                // The filter uses the rule id alone; idClient only picks the database group and
                // forms part of the cache key.
                q.Where(q.IdImportRule == idImportRule);
                // Only the id and name columns are loaded.
                q.Select(q.IdImportRule, q.ImportRuleName);
                BusinessObjects.ImportRuleCollection iCollection = new BusinessObjects.ImportRuleCollection();
                iCollection.Load(q);
                if (iCollection.Count > 0)
                {
                    importName = iCollection[0].ImportRuleName;
                }



                CacheGlobal.Instance.AddToCache(CacheKeys.GetImportNameFromImportRule, importName, 120, cacheKey);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return importName;
        }

        /// <summary>
        /// Returns the rule's assigned customer client id, or 0 when it is unset, the rule is
        /// missing, or an error occurs.
        /// </summary>
        public static long GetCustomerIdClientFromImportRule(long idClient, long idImportRule)
        {
            long idCustomerAssign = 0;
            try
            {
                // The cache key is the rule id alone, so calls with different idClient values but
                // the same rule id share one cached value.
                string cacheKey = idImportRule.ToString();
                object iCache = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetCustomerIdClientFromImportRule, cacheKey);
                if (iCache != null && iCache is long) { return (long) iCache; }



                BusinessObjects.ImportRuleQuery q = new BusinessObjects.ImportRuleQuery();
                q.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
                q.Where(q.IdImportRule == idImportRule);
                BusinessObjects.ImportRuleCollection iCollection = new BusinessObjects.ImportRuleCollection();
                iCollection.Load(q);
                if (iCollection.Count > 0)
                {
                    // A null assignment becomes 0.
                    idCustomerAssign = iCollection[0].ImportRuleAssignIdClient.GetValueOrDefault(0);
                }


                CacheGlobal.Instance.AddToCache(CacheKeys.GetCustomerIdClientFromImportRule, idCustomerAssign, 120, cacheKey);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return idCustomerAssign;
        }

        /// <summary>
        /// There is no client id here, so no database group is forced and the query runs on the
        /// default connection.
        /// </summary>
        public static long GetAgentIdClientFromImportRule(long idImportRule)
        {
            long idAgentAssign = 0;
            try
            {
                string cacheKey = idImportRule.ToString();
                object iCache = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetAgentIdClientFromImportRule, cacheKey);
                if (iCache != null && iCache is long) { return (long) iCache; }



                BusinessObjects.ImportRuleQuery q = new BusinessObjects.ImportRuleQuery();
                q.Where(q.IdImportRule == idImportRule);
                BusinessObjects.ImportRuleCollection iCollection = new BusinessObjects.ImportRuleCollection();
                iCollection.Load(q);
                if (iCollection.Count > 0)
                {
                    // A null agent assignment becomes 0, and that 0 is cached too.
                    idAgentAssign = iCollection[0].ImportRuleAssignAgentIdClient.GetValueOrDefault(0);
                }


                CacheGlobal.Instance.AddToCache(CacheKeys.GetAgentIdClientFromImportRule, idAgentAssign, 120, cacheKey);
            }
            catch (Exception ex)
            {
                ex.Log();
            }
            return idAgentAssign;
        }
    }
}
