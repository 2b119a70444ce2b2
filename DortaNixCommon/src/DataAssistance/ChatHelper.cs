using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class ChatHelper
    {
        /// <summary>
        /// The client's chat group names, keyed by name: the customer enquiry groups, or the
        /// internal chat groups when internalGroups is true.
        /// </summary>
        public static Dictionary<string, string> GetChatGroups(long idClient, bool internalGroups)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (string group in DictionaryTypeHelper.GetDictionaryValues(internalGroups ? DictionaryType.ChatGroupsInternal : DictionaryType.ChatGroups, idClient))
            {
                result[group] = group;
            }
            return result;
        }

        /// <summary>
        /// Starts a read-only chat on the mobile app: one session holding the message, with each
        /// user (ids 0 or less are skipped) invited to read it. Returns the session id, or 0 when
        /// saving fails.
        /// </summary>
        public static long CreateChatMobileReadonlyMessage(long idClient, long idUserFrom, List<long> idUsersTo, string message, bool systemCreated)
        {
            try
            {
                DateTime now = DateTime.UtcNow;
                ChatSession session = new ChatSession();
                session.IdClient = idClient;
                session.ChatSessionStartDate = now;
                session.ChatSessionStatus = ChatSessionStatus.ActiveMobileReadOnly.ToInt();
                session.ChatSessionStartByIdUser = idUserFrom;
                session.ChatSessionStartComment = message;
                session.ChatSessionGroupName = string.Empty;
                session.ChatSessionLastRowCreatedTicks = now.Ticks;
                session.Save();

                ChatSessionRow row = new ChatSessionRow();
                row.IdChatSession = session.IdChatSession;
                row.ChatIdUser = idUserFrom;
                row.ChatSessionRowStatus = ChatSessionRowStatus.Active.ToInt();
                row.ChatSessionDate = now;
                row.ChatSessionComment = message;
                row.ChatSessionRowSystemCreated = systemCreated;
                row.Save();

                foreach (long idUser in idUsersTo)
                {
                    if (idUser <= 0)
                    {
                        continue;
                    }
                    ChatSessionUsers user = new ChatSessionUsers();
                    user.IdChatSession = session.IdChatSession;
                    user.IdUser = idUser;
                    user.IdClient = idClient;
                    user.ChatSessionUserStatus = ChatSessionUserStatus.Awaiting.ToInt();
                    user.ChatSessionUserInviteTime = now;
                    user.ChatSessionUserLastOpenedTicks = 0;
                    user.Save();
                }
                return session.IdChatSession;
            }
            catch (Exception ex)
            {
                ex.Log();
                return 0;
            }
        }
    }
}
