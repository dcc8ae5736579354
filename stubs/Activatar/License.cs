// Stand-in for the Activatar licensing library, which no registry here serves.
// Every licence it loads is unregistered, the licence server it asks always refuses, and no key,
// date or setting makes a copy licensed.
using System;
using System.Threading.Tasks;

namespace Activatar
{
    public enum LicenseStatus
    {
        UnRegistered,
        Valid,
        Invalid,
        Expired,
        Classic
    }

    /// <summary>Licence kinds the program compares a licence's status with.</summary>
    public static class ActiveCodes
    {
        public const LicenseStatus CLASSIC = LicenseStatus.Classic;
    }

    public class ProductLicense
    {
        public ProductLicense(string productId)
        {
            ProductId = productId;
            Status = LicenseStatus.UnRegistered;
        }

        public string ProductId { get; private set; }

        public LicenseStatus Status { get; private set; }

        public bool IsLicensed
        {
            get { return Status == LicenseStatus.Valid; }
        }

        /// <summary>The licence category the maker's services are asked with; 0 for an unregistered copy.</summary>
        public int CategoryID
        {
            get { return 0; }
        }

        public bool IsAutoUpdateProcessStarted { get; set; }

        /// <summary>
        /// Asks the licence server for this licence's status. The server is not here and its
        /// stand-in refuses every licence, so the status stays as it is and false is returned.
        /// </summary>
        public Task<bool> AutoUpdateLicenseStatusAsync()
        {
            return Task.Run(() => LicenseServer.Validate(ProductId));
        }
    }

    public class ProductLicenseManager
    {
        private readonly string publicKey;

        public ProductLicenseManager(string rsaPublicKey)
        {
            publicKey = rsaPublicKey;
        }

        /// <summary>Loads the licence stored for the product: there is none, so it is unregistered.</summary>
        public ProductLicense LoadLicense(string productId)
        {
            return new ProductLicense(productId);
        }
    }

    public static class Activation
    {
        /// <summary>
        /// Checks that a licensed feature may be used; an unlicensed copy is refused with an exception.
        /// </summary>
        public static void CheckLicense(ProductLicense license, int size)
        {
            if (license == null || !license.IsLicensed)
                throw new UnauthorizedAccessException("This feature needs an activated licence.");
        }
    }

    /// <summary>Stand-in for the maker's licence server: it refuses every licence.</summary>
    internal static class LicenseServer
    {
        internal static bool Validate(string productId)
        {
            return false;
        }
    }
}
