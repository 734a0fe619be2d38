/*
 * Models for cancelling an order. The request names the device and purchase order, with a
 * cancellation date and reason code. The response returns a cancellation detail, errors, or both.
 * Dates are plain strings throughout, so no date parsing or formatting happens in these types.
 */
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX
{
    // http://json2csharp.com/json-to-csharp
    public class RalvibexCancelOrderDetailResponse
    {
        /// <summary>
        /// This is read from the response's cancelOrderResponse object, and every field is a
        /// string, including the two dates.
        /// </summary>
        public string agreementNumber { get; set; }
        public string applecareSalesDate { get; set; }
        public string cancellationDate { get; set; }
        public string cancellationDesc { get; set; }
        public string cancellationReasonCode { get; set; }
        public string customerEmailId { get; set; }
        public string deviceId { get; set; }
        public string partNumber { get; set; }
        public string productDescription { get; set; }
        public string purchaseOrderNumber { get; set; }
        public string serialNumber { get; set; }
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
        "cancellationDate": "string",
        "cancelReasonCode": "string"
    }
    */
    public class RalvibexCancelOrderRequest
    {
        /// <summary>
        /// Usually filled from RalvibexRequestContext.Default(), which reads AppSettings.
        /// </summary>
        public RalvibexRequestContext requestContext { get; set; }
        public string deviceId { get; set; }
        public string purchaseOrderNumber { get; set; }
        public string cancellationDate { get; set; }
        /// <summary>
        /// This is named cancelReasonCode here but cancellationReasonCode in the response detail,
        /// so they are separate JSON keys.
        /// </summary>
        public string cancelReasonCode { get; set; }
    }

    public class RalvibexCancelOrderResponse
    {
        /// <summary>
        /// Errors arrive here as a list read through SingleValueArrayConverter, while errorCode and
        /// errorMessage below hold a single top-level error.
        /// </summary>
        [JsonConverter(typeof(SingleValueArrayConverter<RalvibexOrderErrorResponse>))]
        public List<RalvibexOrderErrorResponse> orderErrorResponse { get; set; }
        public RalvibexCancelOrderDetailResponse cancelOrderResponse { get; set; }
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        public string transactionId { get; set; }
    }    
}
