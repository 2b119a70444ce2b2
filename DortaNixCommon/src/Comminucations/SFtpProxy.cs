using System;
using System.Collections.Generic;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Logging;
using Renci.SshNet;

namespace DortaNix.Common.Comminucations
{
    /// <summary>
    /// The SFTP side of FtpProxy.SendFtp: uploads the incomplete files of one FtpSent record over
    /// SSH and fills the same result lists; FtpProxy records the final status.
    /// </summary>
    public class SFtpProxy
    {
        /// <summary>
        /// Uploads into SubFolder and then moves the succeeded files into SubFolder2, with the same
        /// folder templates as FTP. A file is complete once the remote size equals the local size;
        /// a short remote file is deleted and left for the next attempt. The third failed file
        /// stops the run by throwing.
        /// </summary>
        public static void SendFtp(FtpServerSettingsDto setting, FtpSentFileCollection ftpSentFileCollection, SendFtpResultDto result, long idClient)
        {
            // The settings default to the FTP port 21, which no SSH server listens on, so that and
            // an unset port mean the SSH port 22.
            var port = setting.Port > 0 && setting.Port != 21 ? setting.Port : 22;

            using (new FtpLock(setting.Server))
            {
                using (var conn = new SftpClient(setting.Server, port, setting.Username, setting.Password))
                {
                    conn.Connect();

                    try
                    {
                        var subFolder = FolderPath(setting.SubFolder, idClient);
                        var subFolder2 = FolderPath(setting.SubFolder2, idClient);

                        if (subFolder != string.Empty) conn.ChangeDirectory(subFolder);

                        foreach (FtpSentFile ftpSentFile in ftpSentFileCollection)
                        {
                            var fileLocation = new FileLocationDto(UserSecurityDto.GetCurrentUser(), ftpSentFile.IdFileLocation.GetValueOrDefault(0));
                            try
                            {
                                if (ftpSentFile.FtpSentFileComplete)
                                {
                                    result.FilesSucceeded.Add(ftpSentFile.FtpSentOverrideFileName);
                                    continue;
                                }

                                // As with FTP, a local file that is gone counts as sent.
                                if (System.IO.File.Exists(fileLocation.FullPath))
                                {
                                    // FileShare.None fails while another process still writes the file.
                                    using (var local = System.IO.File.Open(fileLocation.FullPath, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                                    {
                                        if (local.Length > 0)
                                        {
                                            conn.UploadFile(local, ftpSentFile.FtpSentOverrideFileName, true);

                                            if (conn.GetAttributes(ftpSentFile.FtpSentOverrideFileName).Size < local.Length)
                                            {
                                                result.FilesFailed.Add(ftpSentFile.FtpSentOverrideFileName);
                                                try
                                                {
                                                    conn.DeleteFile(ftpSentFile.FtpSentOverrideFileName);
                                                }
                                                catch (Exception exception)
                                                {
                                                    LoggingManager.LogTrace("Failed SFTP - File Failed to Delete:" + exception.ToString());
                                                }

                                                continue;
                                            }
                                        }
                                    }
                                }

                                ftpSentFile.FtpSentFileComplete = true;
                                ftpSentFile.Save();
                                result.FilesSucceeded.Add(ftpSentFile.FtpSentOverrideFileName);
                            }
                            catch (Exception error)
                            {
                                result.FilesFailed.Add(ftpSentFile.FtpSentOverrideFileName);
                                error.Log(ftpSentFile.IdFtpSent + " " + error);
                                if (result.FilesFailed.Count > 2)
                                {
                                    throw;
                                }
                            }
                        }

                        if (subFolder2 != string.Empty)
                        {
                            //move files to archive
                            foreach (var file in result.FilesSucceeded)
                            {
                                try
                                {
                                    // An SFTP rename refuses an existing target (FTP servers commonly
                                    // replace it), so an earlier archived copy of that name goes first.
                                    if (conn.Exists(subFolder2 + file)) conn.DeleteFile(subFolder2 + file);
                                    conn.RenameFile(file, subFolder2 + file);
                                }
                                catch (Exception e)
                                {
                                    e.Log();
                                    result.FilesFailed.Add(file);
                                }
                            }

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

        /// <summary>
        /// Expands a bracketed template with the client's time culture (when there is a client) and
        /// gives the folder as "/a/b/", or an empty string for no folder.
        /// </summary>
        private static string FolderPath(string folder, long idClient)
        {
            if (folder == null || folder == string.Empty) return string.Empty;

            if (folder.Contains("[") && folder.Contains("]") && idClient > 0)
            {
                var clientTimeZone = new ClientHelper().GetClientDefaultTimeCultureDto(idClient);
                folder = HelperMethods.CreateExportFileFromTemplate("", folder, clientTimeZone,
                    new Dictionary<string, string>(), DateTime.UtcNow, false);
            }

            folder = folder.Replace("\\", "/").Trim();
            if (folder == string.Empty) return string.Empty;
            if (!folder.StartsWith("/")) folder = "/" + folder;
            if (!folder.EndsWith("/")) folder = folder + "/";
            return folder;
        }
    }
}
