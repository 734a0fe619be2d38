/*
 * Contract types for the DEP transaction check. DepCheckTrxStatusRequest is what
 * DepCheckTransaction receives. DepCheckTrxStatusResponse, with DepOrderDetails, DepDelivery and
 * DepDevices nested inside it, is what that operation returns after AutoMapper maps the a-prefixed
 * transport reply. Member names are serialized as written, so the response's lower-camel names are
 * the element names clients see.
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
      "deviceEnrollmentTransactionId": "string"
    }
    */

    [DataContract]
    public class DepCheckTrxStatusRequest
    {
        //required
        [DataMember(IsRequired = true)]
        public string DepResellerId { get; set; }

        //required
        [DataMember(IsRequired = true)]
        public string DeviceEnrollmentTransactionId { get; set; }
    }

    /* http://json2csharp.com/json-to-csharp
    {
      "Orders": [
        {
          "Deliveries": [
            {
              "DeliveryNumber": "string",
              "ShipDate": "2017-12-18T16:52:49.096Z",
              "Devices": [
                {
                  "DeviceId": "string",
                  "AssetTag": "string"
                }
              ]
            }
          ],
          "OrderNumber": "string",
          "OrderDate": "2017-12-18T16:52:49.096Z",
          "OrderType": "string",
          "CustomerId": "string",
          "PoNumber": "string"
        }
      ],
      "CheckTransactionErrorResponse": [
        {
          "ErrorCode": "string",
          "ErrorMessage": "string"
        }
      ],
      "DeviceEnrollmentTransactionID": "string",
      "TransactionId": "string",
      "CompletedOn": "2017-12-18T16:52:49.096Z",
      "ErrorCode": "string",
      "ErrorMessage": "string",
      "StatusCode": "string"
    }
    */
    [DataContract]
    public class DepCheckTrxStatusResponse
    {
        /// <summary>
        /// Orders covered by the transaction, each with its deliveries and their devices nested
        /// below.
        /// </summary>
        [DataMember]
        public List<DepOrderDetails> orders { get; set; }
        /// <summary>
        /// Per-item errors from the check, kept apart from the single errorCode and errorMessage
        /// pair further down.
        /// </summary>
        [DataMember]
        public List<DepErrorResponse> checkTransactionErrorResponse { get; set; }
        [DataMember]
        public string deviceEnrollmentTransactionID { get; set; }
        [DataMember]
        public string transactionId { get; set; }
        /// <summary>
        /// Non-nullable, so when no value is set it holds DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime completedOn { get; set; }
        [DataMember]
        public string errorCode { get; set; }
        [DataMember]
        public string errorMessage { get; set; }
        /// <summary>
        /// Overall status code of the check, given alongside the error pair above.
        /// </summary>
        [DataMember]
        public string statusCode { get; set; }
    }

    [DataContract]
    public class DepOrderDetails
    {
        [DataMember]
        public List<DepDelivery> Deliveries { get; set; }
        [DataMember]
        public string OrderNumber { get; set; }
        /// <summary>
        /// Typed as string, unlike completedOn, so no DateTime parsing happens for this value in
        /// the contract; ShipDate in DepDelivery works the same way.
        /// </summary>
        [DataMember]
        public string OrderDate { get; set; }
        [DataMember]
        public string OrderType { get; set; }
        [DataMember]
        public string CustomerId { get; set; }
        [DataMember]
        public string PoNumber { get; set; }
        /// <summary>
        /// Status data beyond the order itself: the ShowOrderStatus and OrderPostStatus members
        /// each pair a code with a message.
        /// </summary>
        [DataMember]
        public string ShowOrderStatusCode { get; set; }
        [DataMember]
        public string ShowOrderStatusMessage { get; set; }
        [DataMember]
        public string OrderPostStatus { get; set; }
        [DataMember]
        public string OrderPostStatusMessage { get; set; }
    }

    /// <summary>
    /// Unlike the classes above, it has no [DataContract] attribute, so DataContractSerializer
    /// handles it by the rules for plain types, taking its public read/write members.
    /// </summary>
    public class DepDelivery
    {
        [DataMember]
        public string DeliveryNumber { get; set; }
        [DataMember]
        public string ShipDate { get; set; }
        [DataMember]
        public List<DepDevices> Devices { get; set; }
        [DataMember]
        public string DeliveryPostStatus { get; set; }
        [DataMember]
        public string DeliveryPostStatusMessage { get; set; }
    }

    /// <summary>
    /// Also lacks [DataContract]. Each device pairs its id and asset tag with a post status code
    /// and message.
    /// </summary>
    public class DepDevices
    {
        [DataMember]
        public string DeviceId { get; set; }
        [DataMember]
        public string AssetTag { get; set; }
        [DataMember]
        public string DevicePostStatus { get; set; }
        [DataMember]
        public string DevicePostStatusMessage { get; set; }
    }
}
