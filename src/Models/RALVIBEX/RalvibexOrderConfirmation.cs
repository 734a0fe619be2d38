/*
 * Holds the order-confirmation part of each create-order detail item, beside that device's
 * eligibility. Every field, including the sales date and terms link, is a string with no
 * conversion.
 */
using System.Web;
using Newtonsoft.Json;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX
{
    // http://json2csharp.com/json-to-csharp
    public class RalvibexOrderConfirmation
    {
        public string agreementNumber { get; set; }
        public string appleCareSalesDate { get; set; }
        public string coverageDurationStatement { get; set; }
        public string partNumber { get; set; }
        public string partType { get; set; }
        public string pocType { get; set; }
        public string purchaseMode { get; set; }
        public string purchaseOrderNumber { get; set; }
        public string termConditionURL { get; set; }
        public string warningMessage { get; set; }        
    }

}
