/*
 * Bundles files for an FTP or SFTP transfer with client and export rule ids and server settings,
 * and tracks success per file. FullPathFileListToSend is a write-only shortcut that wraps each
 * location in a new entry. FtpServerSettings starts null, so it must be set before use.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class FtpDto
    {
        public FtpDto()
        {
            FullPathFileList = new List<FtpFileDto>();
            IdClient = 0;
            IdExportRule = 0;
            FtpServerSettings = null;
        }
        public List<FtpFileDto> FullPathFileList { get; set; }
        public List<FileLocationDto> FullPathFileListToSend
        {
            set
            {
                // Each assignment replaces the whole list rather than appending, so every entry
                // starts again with Success false.
                FullPathFileList=new List<FtpFileDto>();
                foreach (var path in value)
                {
                    FullPathFileList.Add(new FtpFileDto(path));
                }
            }
        }
        public long IdClient { get; set; }
        public long IdExportRule { get; set; }
        public FtpServerSettingsDto FtpServerSettings { get; set; }
    }
    public class FtpFileDto
    {
        public FtpFileDto(FileLocationDto fullFile)
        {
            FullPathFile = fullFile;
            // Success starts false and is left for the sender to set for each file.
            Success = false;
            Tag=null;
        }
        public FileLocationDto FullPathFile { get; set; }
        public bool Success { get; set; }
        public object Tag { get; set; }
    }
    public class FtpServerSettingsDto
    {
        public FtpServerSettingsDto()
        {
            Server = string.Empty;
            Username = string.Empty;
            Password = string.Empty;
            SubFolder = string.Empty;
            SubFolder2 = string.Empty;
            ActiveMode = false;
            // 21 is the standard FTP control port. Setting Sftp does not change it; nothing here
            // adjusts the port.
            Port = 21;
            // By default a transfer is tried once, with ActiveMode off, binary transfer on and an
            // empty encryption mode.
            OnlyTryOnce = true;
            Sftp = false;
            BinaryModeTransfer = true;
            EncryptionMode = string.Empty;
        }
        public bool Sftp { get; set; }
        public string Server { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool ActiveMode { get; set; }
        public bool BinaryModeTransfer { get; set; }
        public int Port { get; set; }
        public string SubFolder { get; set; }
        public string SubFolder2 { get; set; }
        public bool OnlyTryOnce { get; set; }
        public string EncryptionMode { get; set; }
    }
}
