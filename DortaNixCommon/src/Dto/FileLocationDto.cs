/*
 * Resolves a stored file to a path on disk and keeps its database row in step, with FullPath as
 * the hub the other members go through. Reading FullPath is not passive. For a registered file
 * missing on disk it may start a backup download. For report templates it may repoint the path
 * and, if registered, copy the file and update its row. SetToTempFile copies the stored file into
 * the temp folder and makes FullPath return that copy while it exists. Because several reads
 * change state, the order of reads matters.
 */
using System;
using System.IO;
using BusinessObjects;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    // Tracks a file held in the file database together with its database row.
    // New files are placed below the base path in the subpath Year\Month\Day\Hour\FileName.Ext
    // The row is created the first time IdFileLocation is read for a file that exists on disk.
    // Frx and Mrt report templates are moved into the ReportTemplate folder.
    // Use the constructors to open an existing file by id or to create a new file and make sure it is unique
    public class FileLocationDto
    {
        /// <summary>
        /// The folder below BasePath, without the file name, such as year\month\day\hour or the
        /// report template folder name.
        /// </summary>
        private string subPathPrivate;
        /// <summary>
        /// True only while CheckFrxFileLocation runs, so that method's own reads of FullPath do not
        /// recurse into it.
        /// </summary>
        private bool fullPathFrxCheck;
        private long idFileLocation;
        /// <summary>
        /// Marks an id just created by IdFileLocation, which stops FullPath from fetching a backup
        /// of a file that was only now saved.
        /// </summary>
        private bool freshIdFileLocation;
        private long idClient;
        /// <summary>
        /// AllOrUnknown means no group is forced; any other value is passed to the row when
        /// IdFileLocation registers the file.
        /// </summary>
        private DataBaseGroup forceDataBaseGroup = DataBaseGroup.AllOrUnknown;

        public FileLocationDto(string fullTempPath)
        {
            // Wraps a file already on disk. Because fullPathTempFile is set, FullPath returns this
            // exact path for as long as the file exists.
            BasePath = Path.GetDirectoryName(fullTempPath);
            FileName = Path.GetFileName(fullTempPath);
            CreatedBy = string.Empty;
            CreatedDate = DateTime.UtcNow;
            idFileLocation = 0;
            fullPathTempFile = fullTempPath;
            FileTag = FileLocationTag.Unknown;
            // A folder ending in reporttemplate, in any letter case, gets the ReportTemplate sub
            // path, so later path building points at the template folder.
            if (Path.GetDirectoryName(fullTempPath).ToLower().EndsWith("reporttemplate")) subPathPrivate = "ReportTemplate";
        }

        /// <summary>
        /// Loads the row for an existing id. On any error the exception is logged and the object is
        /// left partly filled.
        /// </summary>
        public FileLocationDto(UserSecurityDto securityDto, long idFileLocation)
        {
            FileTag = FileLocationTag.Unknown;
            this.securityDto = securityDto;
            this.idFileLocation = idFileLocation;
            fullPathTempFile = string.Empty;
            try
            {
                var loc = new FileLocation();
                if (loc.LoadByPrimaryKey(idFileLocation))
                {
                    // Loose comparrison because irrespective of company client who can see the stuff in here if it came from client 0 / system
                    var helpImageTag = FileLocationTag.HelpImage.ToInt();
                    // The file is visible when there is no security context, the client matches,
                    // the row belongs to the system client, the caller is the system user, or the
                    // row is a help image. A null client or tag on the row takes the default
                    // value, so it passes the client test or the help image test.
                    var allowed = securityDto == null
                                  || loc.IdClient.GetValueOrDefault(IdClient) == IdClient
                                  || loc.IdClient.GetValueOrDefault(IdClient) == Consts.SystemIdClient
                                  || securityDto.LoginName == Consts.SystemUserName
                                  || loc.FileLocationTag.GetValueOrDefault(helpImageTag) == helpImageTag;

                    // When access is refused, BasePath and FileName stay null, so FullPath returns
                    // an empty string.
                    if (allowed)
                    {
                        var subPath = loc.FileLocationSubPath;
                        var year = string.Empty;
                        // The year is the first folder of the stored sub path, so
                        // 2021\3\14\9\a.pdf gives 2021, which picks that year's base folder. A sub
                        // path without a backslash gives an empty year.
                        if (subPath.Contains("\\")) year = subPath.Substring(0, subPath.IndexOf("\\"));

                        BasePath = Consts.GetBaseFileDatabaseFolderPath(year);
                        FileName = loc.FileLocationName;
                        // The stored sub path ends with the file name, so only its folder part is
                        // kept here; FileName comes from its own column.
                        subPathPrivate = Path.GetDirectoryName(subPath);
                        CreatedBy = loc.FileLocationCreatedBy;
                        CreatedDate = loc.FileLocationCreatedDate;
                        OrginalFileName = loc.OrginalFileName;
                        if (OrginalFileName == null || OrginalFileName == string.Empty) OrginalFileName = loc.OrginalFileName;
                    }

                    // The value is discarded. The read runs FullPath for its side effects: a
                    // backup download if the file is missing, and template relocation.
                    var x = FullPath;
                }
            }
            catch (Exception ee)
            {
                ee.Log();
            }
        }

        /// <summary>
        /// These overloads default to a unique name, no forced client and the Unknown tag.
        /// </summary>
        public FileLocationDto(UserSecurityDto? securityDto, string fileName) : this(securityDto, fileName, true)
        {
        }

        public FileLocationDto(UserSecurityDto? securityDto, string fileName, bool ensureUniqueFile) : this(securityDto, fileName, ensureUniqueFile, 0)
        {
        }

        public FileLocationDto(UserSecurityDto? securityDto, string fileName, bool ensureUniqueFile, long idClientForce) : this(securityDto, fileName, ensureUniqueFile, idClientForce, FileLocationTag.Unknown)
        {
        }

        /// <summary>
        /// Creates a location for a new file in a folder named from local time as
        /// year\month\day\hour without zero padding. For example, month 3, day 5, hour 9 gives
        /// year\3\5\9 under that year's base folder.
        /// </summary>
        public FileLocationDto(UserSecurityDto? securityDto, string fileName, bool ensureUniqueFile, long idClientForce, FileLocationTag fileLocationTag)
        {
            OrginalFileName = string.Empty;
            FileTag = fileLocationTag;
            CreatedBy = string.Empty;
            CreatedDate = DateTime.UtcNow;
            // An idClientForce of 0 leaves IdClient to fall back to the caller's client.
            IdClient = idClientForce;
            this.securityDto = securityDto;
            var n = DateTime.Now;
            subPathPrivate = $"{n.Year}\\{n.Month}\\{n.Day}\\{n.Hour}";
            FileName = string.Empty;
            var year = n.Year.ToString();
            BasePath = Consts.GetBaseFileDatabaseFolderPath(year);
            fullPathTempFile = string.Empty;
            idFileLocation = 0;
            try
            {
                // FileName is still empty here, so FullPath resolves to the hour folder itself and
                // this line creates it. Any failure is ignored.
                if (!Directory.Exists(FullPath)) Directory.CreateDirectory(FullPath);
            }
            catch
            {
            }

            FileName = fileName.ValidateFileName();
            if (ensureUniqueFile)
            {
                OrginalFileName = FileName;
                var fileNameIfExists = Path.GetFileNameWithoutExtension(FileName);
                var ext = Path.GetExtension(FileName);
                var i = 1;
                while (File.Exists(FullPath)) FileName = fileNameIfExists + "_" + i++ + ext;
                // OrginalFileName keeps the requested name only when a rename happened; otherwise
                // it is cleared.
                if (OrginalFileName == FileName) OrginalFileName = string.Empty;
            }
        }

        public string OrginalFileName { get; set; }

        public string CreatedBy { get; set; }

        public DateTime CreatedDate { get; set; }

        private UserSecurityDto? securityDto { get; set; }

        public string SubPathWithFileName
        {
            get
            {
                // With no file name the result is just the folder, which the new-file constructor
                // uses to create the directory.
                if (FileName == string.Empty) return subPathPrivate;

                if (subPathPrivate != null && subPathPrivate != string.Empty)
                {
                    // CON is a reserved device name on Windows, so the name becomes con2.ukn. This
                    // also rewrites FileName itself.
                    if (FileName.ToLower() == "con") FileName += "2.ukn"; // avoid conflict of running windows path
                    return Path.Combine(subPathPrivate, FileName);
                }

                // Without a sub path the file name stands alone, so FullPath joins it directly to
                // BasePath.
                return FileName;
            }
        }

        public string SubPathWithOutFileName => subPathPrivate;

        public string FullPath
        {
            get
            {
                // An existing temp copy always wins. Once it is gone, the stored location is used
                // again.
                if (fullPathTempFile != null && fullPathTempFile != string.Empty && File.Exists(fullPathTempFile)) return fullPathTempFile;

                if (BasePath == null || SubPathWithFileName == null) return string.Empty;

                var ret = Path.Combine(BasePath, SubPathWithFileName);

                var firstTry = SubPathWithFileName;
                // Path.Combine drops BasePath when the second part is rooted, so a single leading
                // backslash is stripped: \2021\a.pdf becomes 2021\a.pdf.
                if (SubPathWithFileName.StartsWith("\\") && SubPathWithFileName.Length > 1) firstTry = SubPathWithFileName.Substring(1);

                ret = Path.Combine(BasePath, firstTry);

                if (ret == null) return string.Empty;

                // A backup download is tried only for a registered id, not one created by this
                // instance, whose file is missing locally. Errors are logged and the path is still
                // returned.
                if (ret != string.Empty && !File.Exists(ret) && idFileLocation > 0 && !freshIdFileLocation)
                    try
                    {
                        var tcp = new Tools.TcpBackupServerTool(FileBackupLocation.Wasabi);
                        tcp.DownloadBackupFileAsync(firstTry);
                    }
                    catch (Exception x)
                    {
                        x.Log();
                    }

                // Skipped while CheckFrxFileLocation is running, so its own FullPath reads do not
                // repeat the check.
                if (!fullPathFrxCheck) ret = CheckFrxFileLocation(ret);

                return ret;
            }
        }

        /// <summary>
        /// Routes .frx and .mrt files, in any letter case, to the report template folder. Any other
        /// extension, or an error, returns the input path unchanged.
        /// </summary>
        private string CheckFrxFileLocation(string fullFilePath)
        {
            fullPathFrxCheck = true;
            try
            {
                if (Path.GetExtension(fullFilePath).ToLower() == ".frx" || Path.GetExtension(fullFilePath).ToLower() == ".mrt")
                {
                    // A registered template found outside the template folder is copied in and its
                    // row updated, so later loads by id find it there. The old file is left in
                    // place.
                    if (idFileLocation > 0)
                    {
                        var frxSubDirPath1 = Consts.BaseReportTemplateFolderPath;
                        if (!fullFilePath.ToLower().Contains(frxSubDirPath1.ToLower()))
                        {
                            subPathPrivate = Path.GetFileName(frxSubDirPath1);
                            BasePath = Consts.GetBaseFileDatabaseFolderPath(string.Empty);
                            var i = 1;
                            var whatIfNameExists = FileName;
                            while (File.Exists(FullPath)) FileName = i++ + whatIfNameExists;
                            File.Copy(fullFilePath, FullPath);
                            var loc = new FileLocation();
                            if (loc.LoadByPrimaryKey(idFileLocation))
                            {
                                // The row stores the new sub path with the file name, and the
                                // possibly prefixed name.
                                loc.FileLocationSubPath = SubPathWithFileName;
                                loc.FileLocationName = FileName;
                                loc.Save();
                            }
                        }
                    }
                    else
                    {
                        // An unregistered template is only repointed. Nothing is copied, so the
                        // file is later written straight into the template folder.
                        var frxSubDirPath1 = Consts.BaseReportTemplateFolderPath;
                        if (!fullFilePath.ToLower().Contains(frxSubDirPath1.ToLower()))
                        {
                            subPathPrivate = Path.GetFileName(frxSubDirPath1);
                            BasePath = Consts.GetBaseFileDatabaseFolderPath(string.Empty);
                        }
                    }

                    // Recomputed while the guard flag is still set, so this read does not run the
                    // check again.
                    return FullPath;
                }
            }
            catch (Exception x)
            {
                x.Log();
            }
            finally
            {
                // Cleared even after an error; otherwise every later FullPath read would skip the
                // template check.
                fullPathFrxCheck = false;
            }

            return fullFilePath;
        }

        public string FileName { get; set; }

        public string BasePath { get; private set; }

        public FileLocationTag FileTag { get; set; }

        /// <summary>
        /// Sets the id without loading or checking any row. Afterwards FullPath may try a backup
        /// download, and IdFileLocation will not register a new row.
        /// </summary>
        public void ForceIdFileLocationValue(long idFile)
        {
            idFileLocation = idFile;
        }

        /// <summary>
        /// True only for a positive id. Unlike IdFileLocation, it never registers anything.
        /// </summary>
        public bool IsValidIdFileLocation => idFileLocation > 0;

        public void ForceDataBaseGroup(DataBaseGroup databaseGroupEnumValue)
        {
            forceDataBaseGroup = databaseGroupEnumValue;
        }

        /// <summary>
        /// On first read, registers the file when the id is 0 or less and the file exists, then
        /// returns the new id. A missing, unregistered file returns 0 on every read.
        /// </summary>
        public long IdFileLocation
        {
            get
            {
                // A file has been detected on HDD but has NOT been registered as yet
                if (idFileLocation <= 0 && File.Exists(FullPath))
                {
                    var loc = new FileLocation();
                    if (forceDataBaseGroup != DataBaseGroup.AllOrUnknown) loc.ForceDataBaseGroup((int)forceDataBaseGroup);

                    // The creator is the caller's display name, or Unknown with no security
                    // context; the date is UTC.
                    loc.FileLocationCreatedBy = securityDto == null ? "Unknown" : securityDto.DisplayName;
                    loc.FileLocationCreatedDate = DateTime.UtcNow;
                    if (IdClient > 0) loc.IdClient = IdClient;
                    loc.FileLocationSubPath = SubPathWithFileName;
                    loc.FileLocationName = FileName;
                    // The saved size is the file's length in bytes at the moment of registration.
                    loc.FileLocationSize = new FileInfo(FullPath).Length;
                    loc.FileLocationTag = FileTag.ToInt();
                    if (OrginalFileName != null && OrginalFileName != string.Empty) loc.OrginalFileName = OrginalFileName;

                    loc.Save();
                    idFileLocation = loc.IdFileLocation;
                    // Marks the id as fresh, so FullPath will not try to fetch this file from
                    // backup.
                    freshIdFileLocation = true;
                }

                return idFileLocation;
            }
        }

        public long IdClient
        {
            // The getter is private. When no client was set it falls back to the caller's client,
            // and it stays 0 with no security context.
            private get
            {
                if (idClient == 0)
                    if (securityDto != null)
                        return securityDto.IdClient;

                return idClient;
            }
            set { idClient = value; }
        }

        private string fullPathTempFile { get; set; }

        /// <summary>
        /// The default overload replaces an existing temp file of the same name.
        /// </summary>
        public void SetToTempFile(string fileName)
        {
            SetToTempFile(fileName, true);
        }

        public void SetToTempFile(string fileName, bool deleteIfExists)
        {
            SetToTempFile(fileName, deleteIfExists, false);
        }

        public void SetToTempFile(string fileName, bool deleteIfExists, bool ensureUniqueFile)
        {
            // Callers that take Consts.FileTempWriteLock pick temp names one at a time, so two of
            // them cannot settle on the same free name together.
            lock (Consts.FileTempWriteLock)
            {
                fileName = fileName.EnsureIOValid();
                // A name that is empty after cleaning falls back to the stored FileName.
                if (fileName == string.Empty) fileName = FileName; // When null is given to us
                // A name without an extension borrows FileName's, so export with data.pdf becomes
                // export.pdf.
                if (Path.GetExtension(fileName) == string.Empty) fileName += Path.GetExtension(FileName);
                fullPathTempFile = Path.Combine(Consts.BaseTEMPFolderPath, fileName);
                try
                {
                    // deleteIfExists takes precedence over ensureUniqueFile. The unique branch
                    // adds a number prefix: 1_name.pdf, then 2_name.pdf.
                    if (deleteIfExists && File.Exists(fullPathTempFile))
                    {
                        File.Delete(fullPathTempFile);
                    }
                    else if (ensureUniqueFile && File.Exists(fullPathTempFile))
                    {
                        var i = 1;
                        while (File.Exists(fullPathTempFile)) fullPathTempFile = Path.Combine(Consts.BaseTEMPFolderPath, i++ + "_" + fileName);
                    }
                }
                catch
                {
                }

                // Allows up to five copy attempts with 200 ms pauses, about 800 ms of waiting at
                // most. After the last failure the error is logged and the temp path is cleared,
                // so FullPath falls back to the stored file.
                var copyTriesLeft = 5;
                while (copyTriesLeft > 0)
                {
                    try
                    {
                        var i = 1;
                        // If the target still exists, for instance because a delete failed or
                        // neither flag was set, a _1, _2 suffix is added. This also stops the next
                        // FullPath read from returning the temp path itself.
                        while (File.Exists(fullPathTempFile))
                        {
                            var withoutExt = Path.GetFileNameWithoutExtension(fileName);
                            var ext = Path.GetExtension(fileName);
                            fullPathTempFile = Path.Combine(Consts.BaseTEMPFolderPath, withoutExt + "_" + i + ext);
                            i++;
                        }

                        // FullPath resolves to the stored file here because the temp target does
                        // not exist yet. After a successful copy, FullPath returns the copy.
                        File.Copy(FullPath, fullPathTempFile, true);
                        copyTriesLeft = 0;
                    }
                    catch (Exception ee)
                    {
                        copyTriesLeft -= 1;
                        if (copyTriesLeft <= 0)
                        {
                            ee.Log();
                            fullPathTempFile = string.Empty;
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(200);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A free slot for caller data; nothing in this class reads it.
        /// </summary>
        public object? Tag { get; set; }
    }
}
