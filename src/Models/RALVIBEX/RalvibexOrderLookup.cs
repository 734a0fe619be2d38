/*
 * Models for looking up an order. The request carries a device id, a purchase order number and a
 * customer email. The response holds one RalvibexOrderLookupDetail rather than a list, plus an
 * error list and a top-level error pair. Every detail field is a string, so dates, amounts and
 * statuses arrive as sent, with no parsing.
 */
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX
{
    // http://json2csharp.com/json-to-csharp
    public class RalvibexOrderLookupDetail
    {
        /// <summary>
        /// Property names keep their mixed casing, such as IMEI, MEID and oldDeviceID, because
        /// Newtonsoft uses them as the JSON keys; matching on read is case-insensitive.
        /// </summary>
        public string agreementNumber { get; set; }
        public string appleCareSalesDate { get; set; }
        public string appleCareStatus { get; set; }
        public string coverageDuration { get; set; }
        public string createdDate { get; set; }
        public string creditDate { get; set; }
        public string creditMemo { get; set; }
        public string customerEmailId { get; set; }
        public string dateOfPurchase { get; set; }
        public string deviceId { get; set; }
        public string IMEI { get; set; }
        public string incidentAvailable { get; set; }
        public string invoiceDate { get; set; }
        public string invoiceNumber { get; set; }
        public string limitedWarranty { get; set; }
        public string MEID { get; set; }
        public string monthlyPayment { get; set; }
        public string oldDeviceID { get; set; }
        public string oldIMEI { get; set; }
        public string oldMEID { get; set; }
        public string orderDescription { get; set; }
        public string orderStatus { get; set; }
        public string partDescription { get; set; }
        public string partNumber { get; set; }
        public string purchaseOrderNumber { get; set; }
        public string serialNumber { get; set; }
        /// <summary>
        /// shipTo and soldTo, with their names, are part of the returned detail and separate from
        /// the requestContext shipTo sent in the request.
        /// </summary>
        public string shipTo { get; set; }
        public string shipToName { get; set; }
        public string soldTo { get; set; }
        public string soldToName { get; set; }
    }

    /*
    {
        "requestContext": {
            "shipTo": "string",
            "timeZone": "string",
            "langCode": "string"
        },
        "deviceId": "string",
        "purchaseOrderNumber": "string",
        "customerEmailId": "string"
    }
    */
    public class RalvibexOrderLookUpRequest
    {
        /// <summary>
        /// The requestContext is serialized as its own nested object, matching the requestContext
        /// key in the sample above.
        /// </summary>
        public RalvibexRequestContext requestContext { get; set; }
        public string deviceId { get; set; }
        public string purchaseOrderNumber { get; set; }
        public string customerEmailId { get; set; }
    }

    /// <summary>
    /// The error list is called lookupErrorResponse here, unlike orderErrorResponse in the other
    /// RALVIBEX responses.
    /// </summary>
    public class RalvibexOrderLookupReponse
    {
        [JsonConverter(typeof(SingleValueArrayConverter<RalvibexOrderErrorResponse>))]
        public List<RalvibexOrderErrorResponse> lookupErrorResponse { get; set; }
        /// <summary>
        /// This is a single object, not a list, so one response holds at most one lookup detail.
        /// </summary>
        public RalvibexOrderLookupDetail orderLookupResponse { get; set; }
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        public string transactionId { get; set; }
    }
}
