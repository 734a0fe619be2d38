/*
 * Response models for verifying an order. Each detail item carries one device's eligibility.
 * RalvibexDeviceEligibility is shared with the create-order response, where it sits beside an
 * order confirmation. Errors appear at two levels: per device in deviceErrorResponse, and for the
 * whole call in orderErrorResponse or errorCode.
 */
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX
{
    // http://json2csharp.com/json-to-csharp
    public class RalvibexVerifyOrderResponse
    {
        /// <summary>
        /// Named orderDetailsResponses, plural, the same as in RalvibexCreateOrderResponse.
        /// </summary>
        [JsonConverter(typeof(SingleValueArrayConverter<RalvibexVerifyOrderDetailsResponse>))]
        public List<RalvibexVerifyOrderDetailsResponse> orderDetailsResponses { get; set; }
        /// <summary>
        /// Call-level errors are read through SingleValueArrayConverter, separate from the single
        /// errorCode and errorMessage fields below.
        /// </summary>
        [JsonConverter(typeof(SingleValueArrayConverter<RalvibexOrderErrorResponse>))]
        public List<RalvibexOrderErrorResponse> orderErrorResponse { get; set; }

        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        public string transactionId { get; set; }
    }

    /// <summary>
    /// Same shape as RalvibexOrderErrorResponse, but scoped to a single device.
    /// </summary>
    public class RalvibexDeviceErrorResponse
    {
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
    }

    public class RalvibexVerifyOrderDetailsResponse
    {
        public RalvibexDeviceEligibility deviceEligibility { get; set; }
    }
    
    // http://json2csharp.com/json-to-csharp
    public class RalvibexDeviceEligibility
    {
        public string coverageDuration { get; set; }
        public string deviceDateOfPurchase { get; set; }
        /// <summary>
        /// Errors are held per device, so one eligibility item can carry errors while others in the
        /// same response carry none.
        /// </summary>
        [JsonConverter(typeof(SingleValueArrayConverter<RalvibexDeviceErrorResponse>))]
        public List<RalvibexDeviceErrorResponse> deviceErrorResponse { get; set; }
        public string deviceId { get; set; }
        public string partDescription { get; set; }
        public string partNumber { get; set; }
        public string pocType { get; set; }
        public string productDescription { get; set; }
        public string productStatement { get; set; }
        public string purchaseMode { get; set; }
        /// <summary>
        /// registeredDevice, secondaryDisplay and the other flags are kept as strings, so no
        /// boolean parsing is done here.
        /// </summary>
        public string registeredDevice { get; set; }
        public string secondaryDisplay { get; set; }
        public string secondarySerialNumber { get; set; }
        public string serialNumber { get; set; }
    }
}
