/*
 * Records an FTP send job and its files in the database, then uploads those files to an FTP or
 * SFTP server and stores the outcome. SendFtp(FtpDto) saves one FtpSent row and one FtpSentFile
 * row per file, then passes the new id to SendFtp(long), which can also be called alone to retry
 * an existing job. SendFtp(long) takes server settings from an export rule or from settings stored
 * on the row and hands SFTP off to SFtpProxy. For plain FTP it holds a per-host FtpLock while it
 * uploads, checks remote sizes and, if set, moves files to an archive folder. Each file's
 * completion flag is saved as it goes, so a retry skips files already sent, and FtpSendComplete
 * writes the job's final status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using FluentFTP;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Contexts;
using System.Threading.Tasks;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Logging;
// ReSharper disable StringLastIndexOfIsCultureSpecific.1

namespace DortaNix.Common.Comminucations
{
    public class FtpProxy
    {
        #region Add FTP

        /// <summary>
        /// Runs SendFtp(FtpDto) on a thread-pool thread; an exception it rethrows surfaces through
        /// the returned task.
        /// </summary>
        public Task<SendFtpResultDto> SendFtpAsync(FtpDto dto)
        {
            return Task.Run(() => SendFtp(dto));
        }

        public SendFtpResultDto SendFtp(FtpDto dto)
        {
            try
            {
                // The job row is saved before any file rows so that its IdFtpSent exists for them
                // to reference.
                var newFtp = new FtpSent();

                // Ids of zero or less leave the optional client and export-rule links unset.
                if (dto.IdClient > 0) newFtp.IdClient = dto.IdClient;
                newFtp.FtpSentStatus = (int) EmailSentStatus.Created;
                newFtp.FtpSentCreatedDate = DateTime.UtcNow;
                newFtp.FtpSentCreatedIdUser = UserSecurityDto.GetCurrentUser().IdUser;
                if (dto.IdExportRule > 0) newFtp.IdExportRule = dto.IdExportRule;
                // Settings are stored serialized on the row only when given; without them
                // SendFtp(long) must find the server through IdExportRule.
                if (dto.FtpServerSettings != null) newFtp.FtpServerSettings = dto.FtpServerSettings.Serialize();

                newFtp.Save();

                foreach (var fullPathFile in dto.FullPathFileList)
                {
                    var newFtpSentFile = new FtpSentFile();
                    newFtpSentFile.IdFtpSent = newFtp.IdFtpSent;
                    newFtpSentFile.IdFileLocation = fullPathFile.FullPathFile.IdFileLocation;
                    newFtpSentFile.FtpSentFileComplete = false;
                    // Only the file-name part of the local path is kept, and it becomes the remote
                    // name, relative to the working directory chosen at send time.
                    newFtpSentFile.FtpSentOverrideFileName = System.IO.Path.GetFileName(fullPathFile.FullPathFile.FullPath);
                    newFtpSentFile.Save();
                }

                // The upload runs synchronously here. Errors while creating the rows are logged
                // and rethrown, while errors inside the upload stage are recorded on the job by
                // SendFtp(long).
                return SendFtp(newFtp.IdFtpSent);
            }
            catch (Exception e)
            {
                e.Log();
                throw e;
            }
        }

        #endregion

        #region Send FTP

        public Task<SendFtpResultDto> SendFtpAsync(long idFtpSent)
        {
            return Task.Run(() => SendFtp(idFtpSent));
        }

        /// <summary>
        /// Returns lists of succeeded and failed file names; a result with both lists empty means
        /// no upload was attempted.
        /// </summary>
        public SendFtpResultDto SendFtp(long idFtpSent)
        {
            var result = new SendFtpResultDto();

            FtpServerSettingsDto setting = null;

            var ftpSent = new FtpSent();

            var query = new FtpSentFileQuery();
            query.ReadWriteDb();
            query.Where(query.IdFtpSent == idFtpSent);

            var ftpSentFileCollection = new FtpSentFileCollection();
            ftpSentFileCollection.Load(query);

            // Returns an empty result when the job row is missing, has no file rows, or has
            // neither an export rule nor stored settings. Only the no-files case is marked
            // FailedDoNotReattempt; the other cases leave the status as it was.
            if (!ftpSent.LoadByPrimaryKey(idFtpSent) || ftpSentFileCollection.Count <= 0 ||
                (!ftpSent.IdExportRule.HasValue && ftpSent.FtpServerSettings == string.Empty))
            {
                if (ftpSentFileCollection.Count <= 0)
                {
                    ftpSent.FtpSentStatus = (int)EmailSentStatus.FailedDoNotReattempt;
                    ftpSent.Save();
                }

                return result;
            }

            var idClient = 0L;

            // An export rule wins over settings stored on the row and also supplies the client id.
            // Without a rule idClient stays 0, so bracketed folder templates below are not
            // expanded.
            if (ftpSent.IdExportRule.HasValue)
            {
                var exportRule = ExportRuleHelper.GetExportRule(ftpSent.IdExportRule.Value);
                // A rule id that no longer resolves returns an empty result without touching the
                // status.
                if (exportRule == null) return result;

                idClient = exportRule.IdClient.GetValueOrDefault(0);
                setting = exportRule.ExportFtpSettingsDto.Deserialize<FtpServerSettingsDto>();
            }
            else if (ftpSent.FtpServerSettings != string.Empty)
            {
                setting = ftpSent.FtpServerSettings.Deserialize<FtpServerSettingsDto>();
            }

            // A blank server or user name also returns early with no status change.
            if (setting == null || setting.Server.Trim() == string.Empty || setting.Username.Trim() == string.Empty) return result;

            setting.Server = setting.Server.Trim();
            if (setting.Server.ToLower().StartsWith("ftp://")) setting.Server = setting.Server.ToLower().Replace("ftp://", "");
            if (setting.Server.ToLower().EndsWith("/")) setting.Server = setting.Server.Substring(0, setting.Server.Length - 1);

            try
            {
                if (setting.Sftp)
                {
                    // SFTP is handed off whole and fills the same result object; this path takes
                    // no FtpLock.
                    SFtpProxy.SendFtp(setting, ftpSentFileCollection, result, idClient);
                }
                else
                {
                    // Connections to the same normalised host are serialised across threads for
                    // the whole connect, upload and disconnect sequence.
                    using (new FtpLock(setting.Server))
                    {
                        using (FtpClient conn = new FtpClient())
                        {
                            conn.Host = setting.Server;
                            conn.Port = setting.Port;
                            // ActiveMode selects FluentFTP's auto-active data connection;
                            // otherwise passive mode is used.
                            conn.DataConnectionType = setting.ActiveMode ? FtpDataConnectionType.AutoActive : FtpDataConnectionType.PASV;

                            conn.Credentials = new NetworkCredential(setting.Username, setting.Password);
                            conn.Connect();

                            try
                            {
                                var subFolder = String.Empty;
                                var subFolder2 = String.Empty;
                                if (setting.SubFolder != null && setting.SubFolder != string.Empty)
                                {
                                    // A folder containing both "[" and "]" is expanded as a
                                    // template with the client's time culture and the current UTC
                                    // time. The result overwrites SubFolder on this deserialized
                                    // settings object.
                                    if (setting.SubFolder.Contains("[") && setting.SubFolder.Contains("]") && idClient > 0)
                                    {
                                        var clientTimeZone = new ClientHelper().GetClientDefaultTimeCultureDto(idClient);
                                        setting.SubFolder = HelperMethods.CreateExportFileFromTemplate("", setting.SubFolder, clientTimeZone,
                                                new Dictionary<string, string>(), DateTime.UtcNow, false);
                                                    
                                    }

                                    // Backslashes become slashes. With the two checks below the
                                    // path always starts and ends with "/", so "out\daily" becomes
                                    // "/out/daily/", and an empty folder stays empty.
                                    subFolder = setting.SubFolder.Replace("\\", "/").Trim();

                                }

                                if (subFolder != String.Empty && !subFolder.StartsWith("/")) subFolder = "/" + subFolder;
                                if (subFolder != String.Empty && !subFolder.EndsWith("/")) subFolder = subFolder + "/";

                                // The archive folder is expanded and normalised the same way, e.g.
                                // "done" becomes "/done/".
                                if (setting.SubFolder2 != null && setting.SubFolder2 != string.Empty)
                                {
                                    if (setting.SubFolder2.Contains("[") && setting.SubFolder2.Contains("]") && idClient > 0)
                                    {
                                        var clientTimeZone = new ClientHelper().GetClientDefaultTimeCultureDto(idClient);
                                        setting.SubFolder2 = HelperMethods.CreateExportFileFromTemplate("", setting.SubFolder2, clientTimeZone,
                                            new Dictionary<string, string>(), DateTime.UtcNow, false);

                                    }

                                    subFolder2 = setting.SubFolder2.Replace("\\", "/").Trim();

                                }

                                if (subFolder2 != String.Empty && !subFolder2.StartsWith("/")) subFolder2 = "/" + subFolder2;
                                if (subFolder2 != String.Empty && !subFolder2.EndsWith("/")) subFolder2 = subFolder2 + "/";

                                // Every remote name below is a bare file name, so uploads, size
                                // checks, deletes and renames all act on this directory.
                                conn.SetWorkingDirectory(subFolder);

                                foreach (FtpSentFile ftpSentFile in ftpSentFileCollection)
                                {
                                    var fileLocation = new FileLocationDto(UserSecurityDto.GetCurrentUser(), ftpSentFile.IdFileLocation.GetValueOrDefault(0));
                                    try
                                    {
                                        // Files finished in an earlier attempt count as successes
                                        // without contacting the server, so they are also included
                                        // in the archive step.
                                        if (ftpSentFile.FtpSentFileComplete)
                                        {
                                            result.FilesSucceeded.Add(ftpSentFile.FtpSentOverrideFileName);
                                            continue;
                                        }

                                        if (System.IO.File.Exists(fileLocation.FullPath))
                                        {
                                            var fileSize = new System.IO.FileInfo(fileLocation.FullPath).Length;

                                            // For csv, txt and pdf files, and any file whose
                                            // extension parses as a positive integer (such as
                                            // ".3"), the line count is later added to the remote
                                            // size. A 100-line file may then arrive up to 100
                                            // bytes smaller and still pass.
                                            string extension = System.IO.Path.GetExtension(fileLocation.FullPath).ToLower().Replace(".", "");
                                            var imageConvertNumber = 0;
                                            var expectedNumberOfLines = 0;

                                            int.TryParse(extension, out imageConvertNumber);
                                            if (extension.IsEqual("csv", "txt", "pdf") || imageConvertNumber > 0)
                                            {
                                                expectedNumberOfLines += System.IO.File.ReadAllLines(fileLocation.FullPath).Length;
                                            }


                                            var ftpFileSize = 0L;
                                            try
                                            {
                                                // A missing remote file, or any error reading the
                                                // size, leaves ftpFileSize at 0, which forces an
                                                // upload.
                                                ftpFileSize = conn.GetFileSize(ftpSentFile.FtpSentOverrideFileName); 
                                            }
                                            catch
                                            {
                                            }

                                            // A remote file that already exists and is not smaller
                                            // than the local file is marked complete without
                                            // uploading; a smaller remote file is uploaded again.
                                            if (ftpFileSize >= fileSize && ftpFileSize > 0)
                                            {
                                                ftpSentFile.FtpSentFileComplete = true;
                                                ftpSentFile.Save();
                                                result.FilesSucceeded.Add(ftpSentFile.FtpSentOverrideFileName);
                                                continue;
                                            }

                                            System.Threading.Thread.Sleep(100);

                                            // The local file is opened with FileShare.None, so a
                                            // file another process still holds open throws here
                                            // and falls into the per-file catch as a failure.
                                            using (var c1 = System.IO.File.Open(fileLocation.FullPath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                                            {
                                                // An empty local file is marked complete without any
                                                // upload.
                                                if (c1.Length == 0)
                                                {
                                                    ftpSentFile.FtpSentFileComplete = true;
                                                    ftpSentFile.Save();
                                                    result.FilesSucceeded.Add(ftpSentFile.FtpSentOverrideFileName);
                                                    continue;
                                                }

                                                System.Threading.Thread.Sleep(100);

                                                using (var c2 = conn.OpenWrite(ftpSentFile.FtpSentOverrideFileName, setting.BinaryModeTransfer ? FtpDataType.Binary : FtpDataType.ASCII))
                                                {
                                                    // The buffer is sized to the whole file, so the copy
                                                    // is done in one buffer-sized pass.
                                                    c1.CopyTo(c2, (int)c1.Length);
                                                    c2.Flush();
                                                }
                                            }

                                            System.Threading.Thread.Sleep(200);
                                            ftpFileSize = conn.GetFileSize(ftpSentFile.FtpSentOverrideFileName);

                                            // Any positive size after an upload marks this host in
                                            // the cache as one that reports sizes, which changes
                                            // how a later zero size is judged.
                                            if (ftpFileSize > 0)
                                            {
                                                ServerSentFileSizeInfo(setting.Server);

                                                //fromLinesCount to get rounded agreement
                                                ftpFileSize = ftpFileSize + expectedNumberOfLines;

                                                // When the adjusted size is still short, the server
                                                // is polled every 2 seconds until two readings in a
                                                // row match. Example: local 1000 bytes with 10 lines
                                                // and a remote reading of 900 gives 910; the next
                                                // reading of 990 gives 1000, which differs from 910,
                                                // so it polls once more; 990 again gives 1000 and
                                                // equal readings end the loop, and 1000 is not below
                                                // 1000, so the file succeeds.
                                                if (ftpFileSize < fileSize && ftpFileSize > 0)
                                                {
                                                    var tempFtpSize = 0L;
                                                    while (tempFtpSize != ftpFileSize)
                                                    {
                                                        tempFtpSize = ftpFileSize;
                                                        System.Threading.Thread.Sleep(2000);
                                                        ftpFileSize = conn.GetFileSize(ftpSentFile.FtpSentOverrideFileName);
                                                        ftpFileSize = ftpFileSize + expectedNumberOfLines;
                                                    }

                                                    // A file that is still short once its size stops
                                                    // changing counts as failed and its partial remote
                                                    // copy is deleted; a failed delete is only traced.
                                                    if (ftpFileSize < fileSize && ftpFileSize > 0)
                                                    {
                                                        result.FilesFailed.Add(ftpSentFile.FtpSentOverrideFileName);
                                                        try
                                                        {
                                                            conn.DeleteFile(ftpSentFile.FtpSentOverrideFileName);
                                                        }
                                                        catch (Exception exception)
                                                        {
                                                            LoggingManager.LogTrace("Failed FTP - File Failed to Delete:" + exception.ToString());
                                                        }

                                                        continue;
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                // A size of 0 after an upload fails the file only on
                                                // hosts cached as size-reporting, and only when the
                                                // value is not -1. Other hosts get a fixed 3-second
                                                // wait and are then treated as complete.
                                                if (ServerNormallySendsFileSizeInfo(setting.Server) && ftpFileSize > -1)
                                                {
                                                    result.FilesFailed.Add(ftpSentFile.FtpSentOverrideFileName);
                                                    try
                                                    {
                                                        conn.DeleteFile(ftpSentFile.FtpSentOverrideFileName);
                                                    }
                                                    catch (Exception exception)
                                                    {
                                                        LoggingManager.LogTrace("Failed FTP - File Failed to Delete:" + exception.ToString());
                                                    }

                                                    continue;
                                                }

                                                //fallback because some servers don't tell us the file size after uploading, wait to ensure the upload really is complete
                                                System.Threading.Thread.Sleep(3000);
                                            }

                                            ftpSentFile.FtpSentFileComplete = true;
                                            ftpSentFile.Save();
                                            result.FilesSucceeded.Add(ftpSentFile.FtpSentOverrideFileName);
                                        }
                                        else
                                        {
                                            // A local file that no longer exists is counted as
                                            // sent and marked complete, so it is never retried.
                                            result.FilesSucceeded.Add(ftpSentFile.FtpSentOverrideFileName);
                                            ftpSentFile.FtpSentFileComplete = true;
                                            ftpSentFile.Save();
                                        }

                                    }
                                    catch (Exception error)
                                    {
                                        // An FTP command error whose text contains ": No such
                                        // file." is also treated as a completed file.
                                        if (error is FtpCommandException && error.ToString().Contains(": No such file."))
                                        {
                                            result.FilesSucceeded.Add(ftpSentFile.FtpSentOverrideFileName);
                                            ftpSentFile.FtpSentFileComplete = true;
                                            ftpSentFile.Save();
                                        }
                                        else
                                        {
                                            result.FilesFailed.Add(ftpSentFile.FtpSentOverrideFileName);
                                            error.Log(ftpSent.IdExportRule.GetValueOrDefault(0) + " " + idFtpSent + " " + error);
                                            // The third failed file rethrows. The finally block
                                            // disconnects, the FtpLock is released, the archive
                                            // step is skipped and the outer catch records the
                                            // exception on the job.
                                            if (result.FilesFailed.Count > 2)
                                            {
                                                throw error;
                                            }
                                        }
                                    }
                                }

                                // Renames every successful file, including ones completed in
                                // earlier attempts, into the archive folder. A failed rename moves
                                // the name into FilesFailed.
                                if (subFolder2 != string.Empty)
                                {
                                    //move files to archive
                                    foreach (var file in result.FilesSucceeded)
                                    {
                                        try
                                        {
                                            var to = subFolder2 + (subFolder2.EndsWith("/") ? "" : "/") + file;
                                            conn.Rename(file, to);
                                        }
                                        catch (Exception e)
                                        {
                                            e.Log();
                                            result.FilesFailed.Add(file);
                                        }
                                    }

                                    // Ensures no name stays in both lists after archive failures.
                                    foreach (var failedFile in result.FilesFailed)
                                    {
                                        if (result.FilesSucceeded.Contains(failedFile)) result.FilesSucceeded.Remove(failedFile);
                                    }
                                }
                            }
                            finally
                            {
                                conn.Disconnect();
                            }
                        }
                    }

                    
                }

                // The job succeeds only when no file failed; otherwise the counts become the log
                // note, e.g. "Success:3, Failed:1".
                if (result.FilesFailed.Count == 0)
                {
                    FtpSendComplete(idFtpSent, string.Empty, setting.OnlyTryOnce);
                }
                else
                {
                    FtpSendComplete(idFtpSent, string.Format("Success:{0}, Failed:{1}", result.FilesSucceeded.Count, result.FilesFailed.Count),
                        setting.OnlyTryOnce);
                }

                
            }
            catch (Exception e)
            {
                // Records the exception text on the job; missing settings are treated as
                // OnlyTryOnce.
                FtpSendComplete(idFtpSent, e.ToString(), (setting == null || setting.OnlyTryOnce));
                e.Log(ftpSent.IdExportRule.GetValueOrDefault(0) + " " + idFtpSent + " " + e);
            }


            return result;
        }

        /// <summary>
        /// Caches "Y" under this host for 60 * 60 * 24 = 86400 seconds, one day; cache errors are
        /// logged and otherwise ignored.
        /// </summary>
        private void ServerSentFileSizeInfo(string ftpServerAddress)
        {
            try
            {
                CacheGlobal.Instance.AddToCache(CacheKeys.ServerSentFileSizeInfo, "Y", 60 * 60 * 24, ftpServerAddress);
            }
            catch (Exception e)
            {
                e.Log();

            }
        }

        /// <summary>
        /// Returns true only for a cached string "Y"; a missing entry or a cache error reads as
        /// false.
        /// </summary>
        private bool ServerNormallySendsFileSizeInfo(string ftpServerAddress)
        {
            try
            {
                var cached =CacheGlobal.Instance.GetCachedItem(CacheKeys.ServerSentFileSizeInfo, ftpServerAddress);
                if (cached == null) return false;

                if (cached is string && (string)cached == "Y") return true;
            }
            catch (Exception e)
            {
                e.Log();

            }

            return false;
        }

        /// <summary>
        /// Reloads the job by id and sets Success for an empty errMsg. Otherwise it sets Failed or
        /// FailedDoNotReattempt and writes a log row; once the job is over 6 hours old it sets
        /// GiveUpTrying instead, whatever OnlyTryOnce says. Example: a job created 7 hours ago that
        /// fails now ends as GiveUpTrying.
        /// </summary>
        private void FtpSendComplete(long idFtpSent, string errMsg, bool onlyTryOnce)
        {
            try
            {
                var ftpSent = new FtpSent();
                if (!ftpSent.LoadByPrimaryKey(idFtpSent)) return;


                ftpSent.FtpSentStatus = (int)EmailSentStatus.Success;


                if (errMsg != string.Empty)
                {
                    ftpSent.FtpSentStatus = onlyTryOnce ? (int)EmailSentStatus.FailedDoNotReattempt : (int)EmailSentStatus.Failed;

                    WriteLog(idFtpSent, errMsg);

                    //give up trying if it has been longer than 6 hours
                    if (ftpSent.FtpSentCreatedDate < DateTime.UtcNow.AddHours(-6))
                    {
                        ftpSent.FtpSentStatus = EmailSentStatus.GiveUpTrying.ToInt();
                    }

                }


                ftpSent.Save();

            }
            catch (Exception e)
            {
                e.Log();
            }
        }

        /// <summary>
        /// Adds one FtpSentLog row per failed attempt. If this throws, the caller's catch logs it
        /// and the status change is not saved.
        /// </summary>
        private void WriteLog(long idFtpSent, string notes)
        {
            var log = new FtpSentLog();
            log.IdFtpSent = idFtpSent;
            log.FtpSentLogDate = DateTime.UtcNow;
            log.FtpSentLogNotes = notes;
            log.Save();
        }

        #endregion
    }

    /// <summary>
    /// Used to ensure no more than 1 connection goes through to the same ftp server
    /// </summary>
    public class FtpLock : IDisposable
    {
        /// <summary>
        /// Static map from host to lock object shared by every FtpLock; entries are added on first
        /// use and never removed.
        /// </summary>
        private static Dictionary<string, object> ftpLocks = new Dictionary<string, object>();
        private object lockObj = new object();
        /// <summary>
        /// Locks off access to the ftp, using a dictionary by using the FtpServer as the key.  we're assuming 1 customer per ftp address
        /// </summary>
        /// <param name="ftpServer"></param>
        public FtpLock(string ftpServer)
        {    
            // Locking the dictionary itself makes the check-and-add atomic, so two threads get the
            // same object for one host.
            lock (ftpLocks)
            {
                if (!ftpLocks.ContainsKey(ftpServer)) ftpLocks.Add(ftpServer, new object());
                lockObj = ftpLocks[ftpServer];
            }

            //limit max wait to 120 seconds
            if (!System.Threading.Monitor.TryEnter(lockObj, TimeSpan.FromSeconds(120)))
            {
                // On timeout the constructor only logs and returns, so the caller goes on without
                // holding the lock.
                LoggingManager.LogTrace("FTPLOCK EXPIRED-" + ftpServer);
            }
        }

        public void Dispose()
        {
            try
            {
                // If the monitor was never entered, Exit throws SynchronizationLockException,
                // which the empty catch swallows.
                System.Threading.Monitor.Exit(lockObj);
            }
            catch { }
        }
    }
}
