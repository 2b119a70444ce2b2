/*
 * Turns a backslash-separated relative path into an S3 object key and uploads a local file under
 * that key with one synchronous PutObject call. Each call creates its own client, which is
 * disposed when the using block ends.
 */
using System;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;


namespace DortaNix.Common.Comminucations
{
    /// <summary>
    /// Uploads files to S3 at the service address (ap-southeast-1 unless set), using the credentials
    /// and bucket name from Consts.
    /// </summary>
    public class AwsS3Proxy
    {
        // Common method to upload ANY file from anywhere

        public static bool UploadFile(string fullFilePath, string key)
        {
            // Drops one leading backslash, so "\docs\a.pdf" becomes "docs\a.pdf". A null key
            // throws here, before any client is built.
            if (key.StartsWith("\\"))
            {
                key = key.Substring(1);

            }


            // Turns the remaining backslashes into slashes, so "docs\a.pdf" becomes "docs/a.pdf".
            // A key that began with two backslashes keeps one, which becomes a leading slash.
            key = key.Replace("\\", "/");

            var amazonKey = Consts.AwsAmazonAccessKeyId;
            var amazonSecret = Consts.AwsAmazonSecretAccessKey;



            using (var client = new AmazonS3Client(amazonKey, amazonSecret, new AmazonS3Config { ServiceURL = Consts.AwsAmazonServiceUrl }))
            {

                try
                {
                    PutObjectRequest request =
                        new PutObjectRequest()
                        {
                            FilePath = fullFilePath,
                            BucketName = Consts.AwsAmazonBucketName,
                            Key = key,
                        };

                    client.PutObject(request);

                  

                }
                catch (AmazonS3Exception amazonS3Exception)
                {
                    // Either credential error code prints a credentials hint to the console, and
                    // any other S3 error prints its message; neither is rethrown.
                    if (amazonS3Exception.ErrorCode != null &&
                        (amazonS3Exception.ErrorCode.Equals("InvalidAccessKeyId") ||
                            amazonS3Exception.ErrorCode.Equals("InvalidSecurity")))
                    {
                        Console.WriteLine("Please check the provided AWS Credentials.");
                        Console.WriteLine("If you haven't signed up for Amazon S3, please visit http://aws.amazon.com/s3");


                    }
                    else
                    {
                        Console.WriteLine("An error occurred with the message '{0}' when writing an object", amazonS3Exception.Message);


                    }
                }


                // Reached both after success and after a caught AmazonS3Exception, so true does
                // not show that the upload worked; exceptions of other types still propagate.
                return true;
            }
        }
    }
}
