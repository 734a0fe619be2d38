using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX
{
    /* http://json2csharp.com/json-to-csharp
    {
        "requestContext": {
            "shipTo": "string",
            "timeZone": "string",
            "langCode": "string"
        },
        "appleCareSalesDate": "string",
        "pocLanguage": "string",
        "pocDeliveryPreference": "string",
        "purchaseOrderNumber": "string",
        "MRC": "string",
        "marketID": "string",
        "overridePocFlag": "string",
        "emailFlag": "string",
        "customerRequest": {
            "customerFirstName": "string",
            "customerLastName": "string",
            "companyName": "string",
            "customerEmailId": "string",
            "addressLine1": "string",
            "addressLine2": "string",
            "city": "string",
            "stateCode": "string",
            "countryCode": "string",
            "primaryPhoneNumber": "string",
            "zipCode": "string"
        },
        "deviceRequest": [
            {
                "deviceId": "string",
                "secondarySerialNumber": "string",
                "hardwareDateOfPurchase": "string"
            }
        ]
    }
    */

    // Request classes

    public class RalvibexVerifyOrderRequest
    {
        /// <summary>
        /// Same JSON shape as RalvibexCreateOrderRequest, but a separate class, so edits must be made to
        /// both.
        /// </summary>
        public RalvibexRequestContext requestContext { get; set; }
        public string appleCareSalesDate { get; set; }
        public string pocLanguage { get; set; }
        public string pocDeliveryPreference { get; set; }
        public string purchaseOrderNumber { get; set; }
        /// <summary>
        /// MRC and marketID keep their casing as JSON keys.
        /// </summary>
        public string MRC { get; set; }
        public string marketID { get; set; }
        /// <summary>
        /// The flags travel as strings, not bools.
        /// </summary>
        public string overridePocFlag { get; set; }
        public string emailFlag { get; set; }
        public RalvibexCustomerRequest customerRequest { get; set; }
        /// <summary>
        /// Holds one or more devices under the singular key deviceRequest.
        /// </summary>
        public List<RalvibexDeviceRequest> deviceRequest { get; set; }
    }
}
