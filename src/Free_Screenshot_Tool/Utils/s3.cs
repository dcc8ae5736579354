/*
 * Uploads a file to Amazon S3 in the EU Central 1 region with a public-read ACL and returns a
 * presigned URL that lasts four hours. The credentials and bucket come from settings and are read
 * when an s3 instance is created. CreateBucket makes that bucket in the same region and returns 0
 * on success or 1 on failure.
 */
using System;
using System.Collections.Generic;
using Amazon.S3;
using Amazon.S3.Model;
using System.Threading.Tasks;
using Amazon;
using System.IO;

namespace Free_Screenshot_Tool.Utils
{
    public class s3
    {
        private AmazonS3Client client;

        string accessKey = Free_Screenshot_Tool.Properties.Settings.Default.s3AccessKey;
        string secretKey = Free_Screenshot_Tool.Properties.Settings.Default.s3SecretKey;
        string bucket = Free_Screenshot_Tool.Properties.Settings.Default.s3Bucket;

        public async Task<Dictionary<bool, string>> Upload(string filePath)
        {
            Dictionary<bool, string> res = new Dictionary<bool, string>();
            try
            {
                var config = new AmazonS3Config
                {
                    RegionEndpoint = Amazon.RegionEndpoint.EUCentral1
                };
                using (var client = new AmazonS3Client(accessKey, secretKey, config))
                {
                    // The key is the bare file name, so a later upload with the same name replaces
                    // the earlier object.
                    string file = Path.GetFileName(filePath);
                    FileStream faccess = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                    faccess.Close();
                    var request = new PutObjectRequest()
                    {
                        BucketName = bucket,
                        CannedACL = S3CannedACL.PublicRead,
                        FilePath = filePath,
                        Key = file,
                    };
                    // Blocks until the put completes, so the presigned URL is only made for an
                    // object that was stored.
                    client.PutObjectAsync(request).GetAwaiter().GetResult();
                    // Expires is four hours after the current UTC time, e.g. a call at 10:00 UTC
                    // gives a URL that stops working at 14:00 UTC.
                    var url = client.GetPreSignedURL(new Amazon.S3.Model.GetPreSignedUrlRequest()
                    {
                        BucketName = bucket,
                        Key = file,
                        Expires = DateTime.UtcNow.AddHours(4)
                    });
                    res.Add(true, url);

                }
            }
            catch (Exception ex)
            {
                res.Add(false, ex.Message);
            }
            return res;
        }

        public async Task<int> CreateBucket()
        {
            try
            {
                var config = new AmazonS3Config
                {
                    RegionEndpoint = Amazon.RegionEndpoint.EUCentral1
                };
                using (var client = new AmazonS3Client(accessKey, secretKey, config))
                {
                    var putBucketRequest = new PutBucketRequest
                    {
                        BucketName = bucket,
                        UseClientRegion = true
                    };

                    client.PutBucketAsync(putBucketRequest).GetAwaiter().GetResult();
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a bucket name that is already taken, is dropped and
                // reported as 1.
                return 1;
            }
        }
    }
}
