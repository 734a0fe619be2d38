/*
 * Newtonsoft.Json models for checking a DEP enrollment transaction by its
 * deviceEnrollmentTransactionId. The response returns the orders with their post statuses
 * (aDepOrderDetails) plus errors.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;

// http://json2csharp.com/json-to-csharp

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP
{
    public class aDepCheckTrxStatusRequest
    {
        //required
        public aDepRequestContext requestContext { get; set; }
        public string depResellerId { get; set; }

        //required
        public string deviceEnrollmentTransactionId { get; set; }
    }

    public class aDepCheckTrxStatusResponse
    {
        [JsonConverter(typeof(SingleValueArrayConverter<aDepOrderDetails>))]
        public List<aDepOrderDetails> Orders { get; set; }
        [JsonConverter(typeof(SingleValueArrayConverter<aDepErrorResponse>))]
        public List<aDepErrorResponse> CheckTransactionErrorResponse { get; set; }

        /// <summary>
        /// This is spelled with a capital ID, unlike DeviceEnrollmentTransactionId in the
        /// bulk-enroll response; case-insensitive matching reads either key.
        /// </summary>
        public string DeviceEnrollmentTransactionID { get; set; }
        public string TransactionId { get; set; }
        public DateTime CompletedOn { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string StatusCode { get; set; }
    }
}
