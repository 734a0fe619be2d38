using System.Runtime.Serialization;
using System.Collections.Generic;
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
      "transactionId": "string",
      "orders": [
        {
          "deliveries": [
            {
              "deliveryNumber": "string",
              "shipDate": "2017-12-18T14:08:39.178Z",
              "devices": [
                {
                  "deviceId": "string",
                  "assetTag": "string"
                }
              ]
            }
          ],
          "orderNumber": "string",
          "orderDate": "2017-12-18T14:08:39.178Z",
          "orderType": "string",
          "customerId": "string",
          "poNumber": "string"
        }
      ]
    }
    */

    [DataContract]
    public class DepBulkEnrollRequest
    {
        // See aDepBulkEnrollRequest > aDepRequestContext
        [DataMember(IsRequired = true)]
        public string DepResellerId { get; set; }
        /// <summary>
        /// All three members are required. Omitting any one of them fails deserialization.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string TransactionId { get; set; }
        /// <summary>
        /// The request context is absent here and must be added when this is mapped to
        /// aDepBulkEnrollRequest.
        /// </summary>
        [DataMember(IsRequired = true)]
        public List<DepOrderDetails> Orders { get; set; }
    }

    /* http://json2csharp.com/json-to-csharp
    {
      "EnrollDeviceErrorResponse": [
        {
          "ErrorCode": "string",
          "ErrorMessage": "string"
        }
      ],
      "EnrollDevicesResponse": [
        {
          "StatusCode": "string",
          "StatusMessage": "string"
        }
      ],
      "DeviceEnrollmentTransactionId": "string",
      "TransactionId": "string",
      "ErrorCode": "string",
      "ErrorMessage": "string"
    }
    */
    [DataContract]
    public class DepBulkEnrollResponse
    {
        /// <summary>
        /// Property names are camelCase to keep the service-layer wire names. The element types are
        /// DepEnrollDevicesResponse and DepErrorResponse, not the a-prefixed vendor types.
        /// </summary>
        [DataMember]
        public List<DepEnrollDevicesResponse> enrollDevicesResponse { get; set; }
        [DataMember]
        public List<DepErrorResponse> enrollDeviceErrorResponse { get; set; }
        [DataMember]
        public string deviceEnrollmentTransactionId { get; set; }
        [DataMember]
        public string transactionId { get; set; }
        [DataMember]
        public string errorCode { get; set; }
        [DataMember]
        public string errorMessage { get; set; }
    }
}
