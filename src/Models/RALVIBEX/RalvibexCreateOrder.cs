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

    public class RalvibexCreateOrderRequest
    {
        /// <summary>
        /// The JSON keys must match the sample above exactly, including MRC and marketID.
        /// </summary>
        public RalvibexRequestContext requestContext { get; set; }
        public string appleCareSalesDate { get; set; }
        public string pocLanguage { get; set; }
        public string pocDeliveryPreference { get; set; }
        public string purchaseOrderNumber { get; set; }
        /// <summary>
        /// MRC and marketID keep their mixed casing because Json.NET uses the property name as the
        /// key unless a naming policy changes it.
        /// </summary>
        public string MRC { get; set; }
        public string marketID { get; set; }
        /// <summary>
        /// The flags are strings, not bools, so they are sent exactly as set. A null flag is
        /// written as JSON null unless the serializer settings drop nulls.
        /// </summary>
        public string overridePocFlag { get; set; }
        public string emailFlag { get; set; }
        public RalvibexCustomerRequest customerRequest { get; set; }
        /// <summary>
        /// The JSON key is the singular deviceRequest, even though it holds a list.
        /// </summary>
        public List<RalvibexDeviceRequest> deviceRequest { get; set; }
    }

    /// <summary>
    /// Shared by the create and verify requests, so a change here affects both calls.
    /// </summary>
    public class RalvibexCustomerRequest
    {
        /*
        {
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
        }        
         */
        public string customerFirstName { get; set; }
        public string customerLastName { get; set; }
        public string companyName { get; set; }
        public string customerEmailId { get; set; }
        public string addressLine1 { get; set; }
        public string addressLine2 { get; set; }
        public string city { get; set; }
        public string stateCode { get; set; }
        public string countryCode { get; set; }
        public string primaryPhoneNumber { get; set; }
        public string zipCode { get; set; }
    }

    /// <summary>
    /// Shared by the create and verify requests.
    /// </summary>
    public class RalvibexDeviceRequest
    {
        /*
        {
            "deviceId": "string",
            "secondarySerialNumber": "string",
            "hardwareDateOfPurchase": "string"
        },
         */
        public string deviceId { get; set; }
        public string secondarySerialNumber { get; set; }
        /// <summary>
        /// The date is a string, so the caller must format it in whatever form the vendor expects.
        /// </summary>
        public string hardwareDateOfPurchase { get; set; }
    }

    /* http://json2csharp.com/json-to-csharp
    {
        "orderDetailsResponse": [
            {
                "deviceEligibility": {
                    "coverageDuration": "string",
                    "deviceDateOfPurchase": "string",
                    "deviceErrorResponse": [
                        {
                            "errorCode": "string",
                            "errorMessage": "string"
                        }
                    ],
                    "deviceId": "string",
                    "partDescription": "string",
                    "partNumber": "string",
                    "pocType": "string",
                    "productDescription": "string",
                    "productStatement": "string",
                    "purchaseMode": "string",
                    "registeredDevice": "string",
                    "secondaryDisplay": "string",
                    "secondarySerialNumber": "string",
                    "serialNumber": "string"
                },
                "orderConfirmation": {
                    "agreementNumber": "string",
                    "appleCareSalesDate": "string",
                    "coverageDurationStatement": "string",
                    "partNumber": "string",
                    "partType": "string",
                    "pocType": "string",
                    "purchaseMode": "string",
                    "purchaseOrderNumber": "string",
                    "termConditionURL": "string",
                    "warningMessage": "string"
                }
            }
        ],
        "orderErrorResponse": [
            {
                "errorCode": "string",
                "errorMessage": "string"
            }
        ],
        "errorCode": "string",
        "errorMessage": "string",
        "transactionId": "string"
    }
    */

    // Response classes
    
    public class RalvibexCreateOrderResponse
    {
        /// <summary>
        /// Read from the sample JSON's key orderDetailsResponse.
        /// </summary>
        [JsonProperty("orderDetailsResponse")]
        [JsonConverter(typeof(SingleValueArrayConverter<RalvibexCreateOrderDetailsResponse>))]
        public List<RalvibexCreateOrderDetailsResponse> orderDetailsResponses { get; set; }
        /// <summary>
        /// Either a single error object or an array ends up as a list.
        /// </summary>
        [JsonConverter(typeof(SingleValueArrayConverter<RalvibexOrderErrorResponse>))]
        public List<RalvibexOrderErrorResponse> orderErrorResponse { get; set; }

        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        public string transactionId { get; set; }
    }

    /// <summary>
    /// One entry per device. It pairs that device's eligibility result with its order confirmation.
    /// </summary>
    public class RalvibexCreateOrderDetailsResponse
    {
        public RalvibexDeviceEligibility deviceEligibility { get; set; }
        public RalvibexOrderConfirmation orderConfirmation { get; set; }
    }
}
