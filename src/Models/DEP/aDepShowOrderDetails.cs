/*
 * Newtonsoft.Json models for the DEP show-order-details call, plus aDepRequestContext, the
 * requestContext object carried by the DEP requests here. The response reuses aDepOrderDetails, so
 * order, delivery and device statuses come back in the same shape as in the transaction-status
 * check.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;

// http://json2csharp.com/json-to-csharp

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP
{
    public class aDepShowOrderDetailsResponse
    {
        [JsonConverter(typeof(SingleValueArrayConverter<aDepOrderDetails>))]
        public List<aDepOrderDetails> Orders { get; set; }
        [JsonConverter(typeof(SingleValueArrayConverter<aDepErrorResponse>))]
        public List<aDepErrorResponse> ShowOrderErrorResponse { get; set; }

        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string TransactionId { get; set; }
        public string StatusCode { get; set; }
        /// <summary>
        /// RespondedOn stays default(DateTime) when the response has no such key.
        /// </summary>
        public DateTime RespondedOn { get; set; }
        
    }

    public class aDepRequestContext
    {
        public string shipTo { get; set; }
        public string timeZone { get; set; }
        public string langCode { get; set; }

        /// <summary>
        /// Builds a new instance from AppSettings on each call. Its shipTo comes from DepRalvibexShipTo,
        /// not RalvibexShipTo, so DEP and RALVIBEX calls can send different ship-to values.
        /// </summary>
        public static aDepRequestContext Default()
        {
            return new aDepRequestContext()
            {
                langCode = AppSettings.RalvibexLangCode,
                shipTo = AppSettings.DepRalvibexShipTo, 
                timeZone = AppSettings.RalvibexTimeZone
            };
        }
    }

    /// <summary>
    /// orderNumbers is a single string, not a list, matching
    /// DepShowOrderDetailsRequest.OrderNumbers.
    /// </summary>
    public class aDepShowOrderDetailsRequest
    {
        public aDepRequestContext requestContext { get; set; }
        public string depResellerId { get; set; }
        public string orderNumbers { get; set; }        
    }
}
