using System.Configuration;
using System.Runtime.CompilerServices;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers
{
    /// <summary>
    /// The service's settings; each member reads the appSettings key of its own name.
    /// </summary>
    public static class AppSettings
    {
        public static string RalvibexVerifyOrderUrl { get { return Setting(); } }
        public static string RalvibexCreateOrderUrl { get { return Setting(); } }
        public static string RalvibexCancelOrderUrl { get { return Setting(); } }
        public static string RalvibexLookUpOrderUrl { get { return Setting(); } }
        public static string DepOrderDetailsUrl { get { return Setting(); } }
        public static string DepCheckTrxUrl { get { return Setting(); } }
        public static string DepBulkEnrollUrl { get { return Setting(); } }
        /// <summary>
        /// Ends with a path separator; holds the folders depOrder, depCheck and depBulk.
        /// </summary>
        public static string DepJsonPath { get { return Setting(); } }
        public static string RalvibexPocLanguage { get { return Setting(); } }
        public static string RalvibexPurchaseOrderNumber { get { return Setting(); } }
        public static string RalvibexLangCode { get { return Setting(); } }
        public static string RalvibexShipTo { get { return Setting(); } }
        public static string DepRalvibexShipTo { get { return Setting(); } }
        public static string RalvibexTimeZone { get { return Setting(); } }
        public static string FPXBEURL { get { return Setting(); } }
        public static string FPXAEURL { get { return Setting(); } }
        /// <summary>
        /// The seller's PKCS#12 key, which signs the FPX checksums.
        /// </summary>
        public static string FPXSellerPfxPath { get { return Setting(); } }
        /// <summary>
        /// The gateway's certificate, which verifies the checksums of its replies.
        /// </summary>
        public static string FPXGatewayCerPath { get { return Setting(); } }

        private static string Setting([CallerMemberName] string key = null)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
