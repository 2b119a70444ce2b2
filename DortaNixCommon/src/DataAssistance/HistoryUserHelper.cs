/*
 * Records user activity history without making the caller wait. The current user and client ids
 * are captured on the calling thread, then a new thread saves one history row. Failures are logged
 * and go no further.
 */
using System;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using BusinessObjects;
using EntitySpaces.DynamicQuery;

namespace DortaNix.Common.DataAssistance
{
  public class HistoryUserHelper
  {
    public static void InsertRow(HistoryUserType userType, HistoryUserActivity activity, long id)
    {
      // The user and client ids are read here and passed in, so the worker thread never looks up
      // the current user itself.
      System.Threading.Thread insertThread = new System.Threading.Thread(new InsertRowThread(userType, activity, id, UserSecurityDto.GetCurrentUser().IdUser, UserSecurityDto.GetCurrentUser().IdClient).Run);
      // The thread is started and not joined. The caller gets no signal when the row is saved or
      // fails.
      insertThread.Start();
    }

    private class InsertRowThread
    {
      public InsertRowThread(HistoryUserType userType, HistoryUserActivity activity, long id, long idUser, long idClient)
      {
        this.userType = userType;
        this.activity = activity;
        this.id = id;
        this.idUser = idUser;
        this.idClient = idClient;
      }

      private readonly HistoryUserType userType;
      private readonly HistoryUserActivity activity;
      private readonly long id;
      private readonly long idUser;
      private readonly long idClient;

      public void Run()
      {
        try
        {
          HistoryUser historyUser = new HistoryUser();
          historyUser.IdUser = idUser;
          historyUser.IdClient = idClient;
          // The timestamp is taken when the thread runs, in UTC, so it can lag slightly behind the
          // call.
          historyUser.HistoryUserDate = DateTime.UtcNow;
          historyUser.HistoryUserType = userType.ToInt();
          historyUser.HistoryUserActivity = activity.ToInt();
          historyUser.HistoryUserIdPk = id;
          historyUser.Save();
        }
        catch (Exception ex)
        {
          // Catching here keeps a failed save from becoming an unhandled exception on the thread,
          // which in .NET would end the process.
          ex.Log();
        }
      }
    }
  }
}
