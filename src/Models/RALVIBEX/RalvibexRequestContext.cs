using System.Web;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX
{
    public class RalvibexRequestContext
    {
        public string shipTo { get; set; }
        public string timeZone { get; set; }
        public string langCode { get; set; }
        

        /// <summary>
        /// Builds a new instance each call from AppSettings.RalvibexShipTo. The DEP version uses
        /// DepRalvibexShipTo, while the language and time-zone settings are the same for both.
        /// </summary>
        public static RalvibexRequestContext Default()
        {
            return new RalvibexRequestContext()
            {
                langCode = AppSettings.RalvibexLangCode,
                shipTo = AppSettings.RalvibexShipTo,
                timeZone = AppSettings.RalvibexTimeZone
            };
        }
    }
}
