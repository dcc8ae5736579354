using System.Threading.Tasks;

namespace Free_Screenshot_Tool
{
    public static partial class Module
    {
        public static class S3
        {
            /// <summary>
            /// Creates the bucket through the S3 uploader with the given keys. Bucket names are shared
            /// by every account, so when that name cannot be made the name unique to this machine is
            /// tried and, once made, kept as the bucket the uploader uses. The uploader works in its own
            /// region with no profile, so profile and region are not passed on.
            /// </summary>
            public static async Task<bool> CreateBucket(string secret, string access, string profile, string region, string bucket, string uniqueName)
            {
                var store = Properties.Settings.Default;
                store.s3SecretKey = secret;
                store.s3AccessKey = access;
                foreach (var name in new[] { bucket, uniqueName })
                {
                    store.s3Bucket = name;
                    if (await Task.Run(() => new Utils.s3().CreateBucket()) == 0)
                    {
                        store.Save();
                        return true;
                    }
                }
                store.s3Bucket = bucket;
                return false;
            }
        }
    }
}
