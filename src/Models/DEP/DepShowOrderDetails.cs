/*
 * Data contracts for the show-order-details operation. The request carries a reseller id and order
 * numbers. The response returns order details, per-order errors and status fields. Only
 * DataMember-marked properties are serialized, and member names are written exactly as the
 * properties are spelled, so the response keys are lowercase.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP
{
    /* http://json2csharp.com/json-to-csharp
    {
      "requestContext": {
        "shipTo": "string",
        "timeZone": "string",
        "langCode": "string"
      },
      "depResellerId": "string",
      "orderNumbers": "string"
    }
    */

    [DataContract]
    public class DepShowOrderDetailsRequest
    {
        // See aDepShowOrderDetailsRequest > aDepRequestContext
        [DataMember(IsRequired = true)]
        public string DepResellerId { get; set; }

        /// <summary>
        /// OrderNumbers is one string, not a list, and IsRequired makes deserialization throw when
        /// it is absent.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string OrderNumbers { get; set; }
    }

    [DataContract]
    public class DepShowOrderDetailsResponse
    {
        [DataMember]
        public List<DepOrderDetails> orders { get; set; }
        [DataMember]
        public List<DepErrorResponse> showOrderErrorResponse { get; set; }
        [DataMember]
        public string errorCode { get; set; }
        [DataMember]
        public string errorMessage { get; set; }
        [DataMember]
        public string transactionId { get; set; }
        [DataMember]
        public string statusCode { get; set; }
        /// <summary>
        /// This is non-nullable, so it stays default(DateTime) when the source carries no value.
        /// </summary>
        [DataMember]
        public DateTime respondedOn { get; set; }
    }
}
