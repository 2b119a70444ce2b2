using System;
using System.IO;
using System.Threading.Tasks;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Tools
{
    /// <summary>
    /// Fetches a file's backup copy from the backup store (Amazon S3, or Wasabi through its S3
    /// endpoint) back into the file database. Files are kept under the key of their sub path with
    /// forward slashes, as AwsS3Proxy.UploadFile stores them.
    /// </summary>
    public class TcpBackupServerTool
    {
        private readonly FileBackupLocation backupLocation;

        public TcpBackupServerTool(FileBackupLocation backupLocation)
        {
            this.backupLocation = backupLocation;
        }

        /// <summary>
        /// The sub path starts with the year folder, which picks the file database folder, as in
        /// FileLocationDto. True when the file was written; failures are logged.
        /// </summary>
        public async Task<bool> DownloadBackupFileAsync(string subPathWithFileName)
        {
            try
            {
                string subPath = subPathWithFileName.TrimStart('\\');
                string year = subPath.Contains("\\") ? subPath.Substring(0, subPath.IndexOf("\\")) : string.Empty;
                string fullPath = Path.Combine(Consts.GetBaseFileDatabaseFolderPath(year), subPath);
                using (AmazonS3Client client = CreateClient())
                using (GetObjectResponse response = await client.GetObjectAsync(Consts.AwsAmazonBucketName, subPath.Replace("\\", "/")))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
                    // Written aside first, so a broken download leaves no partial file in place.
                    using (FileStream file = File.Create(fullPath + ".part"))
                    {
                        await response.ResponseStream.CopyToAsync(file);
                    }
                    File.Move(fullPath + ".part", fullPath);
                }
                return true;
            }
            catch (Exception ex)
            {
                ex.Log();
                return false;
            }
        }

        private AmazonS3Client CreateClient()
        {
            if (backupLocation == FileBackupLocation.Wasabi)
            {
                return new AmazonS3Client(Consts.WasabiAccessKeyId, Consts.WasabiSecretAccessKey, new AmazonS3Config { ServiceURL = Consts.WasabiEndpoint });
            }
            return new AmazonS3Client(Consts.AwsAmazonAccessKeyId, Consts.AwsAmazonSecretAccessKey, RegionEndpoint.APSoutheast1);
        }
    }
}
