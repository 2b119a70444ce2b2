/*
 * Saves collections of User rows. The access-type Save first computes each user's CRC values with
 * User.CalcCrc and User.CalcLocationCrc. The parameterless Save checks for other database groups
 * configured for "User". If there are any, it forces each item to the collection's group and saves
 * it separately. Otherwise it gathers change logs and search text for every item, saves in one
 * batch, and records the elapsed time and row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Count = {Count}")]
    [System.Xml.Serialization.XmlType("UserCollection")]
    public class UserCollection : esUserCollection, IEnumerable<User>
    {
        public UserCollection()
        {

        }

        /// <summary>
        /// Both CRC values are computed for every item before the base save writes the rows.
        /// </summary>
        public override void Save(esSqlAccessType sqlAccessType, bool continueUpdateOnError)
        {
            foreach (User obj in this)
            {
                User.CalcCrc(obj);
                User.CalcLocationCrc(obj);
            }
            base.Save(sqlAccessType, continueUpdateOnError);
        }
        /// <summary>
        /// Searches loaded items only: it returns null on no match and throws on more than one.
        /// </summary>
        public User FindByPrimaryKey(long idUser)
        {
            return this.SingleOrDefault(e => e.IdUser == idUser);
        }

        public bool LoadFromSql(string sql)
        {
            return this.Load(esQueryType.SQL, sql);
        }


        public override void Save()
        {
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "User", "Save");
            // Other groups mean each user goes through its own Save, so per-row fan-out and
            // logging happen there instead of here.
            if ((SessionData.IfCommonSavetoOtherGroupNumbers("User", this.forceDatabaseGroup).Count > 0))
            {
                foreach (var item in this)
                {
                    item.ForceDataBaseGroup(this.forceDatabaseGroup);
                    item.Save();
                }
            }
            else
            {
                var startQuery = DateTime.UtcNow;
                var changeLogsList = new List<LoggingBase>();
                foreach (var item in this)
                {
                    item.LogChanges(changeLogsList);
                    item.SetSearchText();
                }
                base.Save();
                if (changeLogsList.Count > 0)
                {
                    DataLog.ProcessLog(changeLogsList);
                }
                var endQuery = DateTime.UtcNow;
                User.LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, this.Count, ((esDynamicQuerySerializable)Query).es.LastQuery);
            }
        }

    }


}
