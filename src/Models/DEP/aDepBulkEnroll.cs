/*
 * Newtonsoft.Json models for the DEP bulk-enroll call. The request side nests orders, then
 * deliveries, then devices, as plain lists. The response side has aDepOrderDetails, aDepDeliveries
 * and aDepDevice, which repeat those fields, add post-status fields and read their lists through
 * SingleValueArrayConverter. No attribute renames a property, so JSON keys are the property names
 * as spelled, and Newtonsoft matches them case-insensitively when reading.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;

// http://json2csharp.com/json-to-csharp

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP
{
    /// <summary>
    /// The response holds a success list, an error list and a single ErrorCode/ErrorMessage pair.
    /// The class puts no rule on which of them is filled, so callers check each.
    /// </summary>
    public class aDepBulkEnrollResponse
    {
        // https://stackoverflow.com/questions/21409161/handling-single-element-arrays-using-json-net
        [JsonConverter(typeof(SingleValueArrayConverter<aDepEnrollDevicesResponse>))]
        public List<aDepEnrollDevicesResponse> EnrollDevicesResponse { get; set; }
        [JsonConverter(typeof(SingleValueArrayConverter<aDepErrorResponse>))]
        public List<aDepErrorResponse> EnrollDeviceErrorResponse { get; set; }

        public string DeviceEnrollmentTransactionId { get; set; }
        public string TransactionId { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class aDepBulkEnrollRequest
    {
        public aDepRequestContext requestContext { get; set; }
        public string depResellerId { get; set; }
        public string transactionId { get; set; }
        public List<aDepOrderDetailsRequest> orders { get; set; }
    }

    /// <summary>
    /// This is the request-side order: its deliveries list has no converter and it has no status
    /// fields, so it carries only what is sent.
    /// </summary>
    public class aDepOrderDetailsRequest
    {
        public List<aDepDeliveriesRequest> deliveries { get; set; }
        public string orderNumber { get; set; }
        /// <summary>
        /// orderDate and shipDate are non-nullable, so an unset value is default(DateTime) and is
        /// written as that date unless the serializer skips defaults.
        /// </summary>
        public DateTime orderDate { get; set; }
        public string orderType { get; set; }
        public string customerId { get; set; }
        public string poNumber { get; set; }
    }

    public class aDepDeliveriesRequest
    {
        public string deliveryNumber { get; set; }
        public DateTime shipDate { get; set; }
        public List<aDepDeviceRequest> devices { get; set; }
    }

    public class aDepDeviceRequest
    {
        public string deviceId { get; set; }
        public string assetTag { get; set; }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////
    // Response
    ////////////////////////////////////////////////////////////////////////////////////////////

    public class aDepOrderDetails
    {
        // https://stackoverflow.com/questions/21409161/handling-single-element-arrays-using-json-net
        [JsonConverter(typeof(SingleValueArrayConverter<aDepDeliveries>))]
        public List<aDepDeliveries> deliveries { get; set; }
        public string orderNumber { get; set; }
        public DateTime orderDate { get; set; }
        public string orderType { get; set; }
        public string customerId { get; set; }
        public string poNumber { get; set; }
        /// <summary>
        /// Post statuses repeat at order, delivery and device level, so a result can be traced to
        /// the level where it was reported.
        /// </summary>
        public string showOrderStatusCode { get; set; }
        public string showOrderStatusMessage { get; set; }
        public string orderPostStatus { get; set; }
        public string orderPostStatusMessage { get; set; }
    }

    public class aDepDeliveries
    {
        public string deliveryNumber { get; set; }
        public DateTime shipDate { get; set; }
        [JsonConverter(typeof(SingleValueArrayConverter<aDepDevice>))]
        public List<aDepDevice> devices { get; set; }
        public string deliveryPostStatus { get; set; }
        public string deliveryPostStatusMessage { get; set; }
    }

    public class aDepDevice
    {
        public string deviceId { get; set; }
        public string assetTag { get; set; }
        public string devicePostStatus { get; set; }
        public string devicePostStatusMessage { get; set; }
    }
}
