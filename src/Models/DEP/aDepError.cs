// http://json2csharp.com/json-to-csharp

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP
{
    /*
    {
      "shipTo": "string",
      "timeZone": "string",
      "langCode": "string"
    }
    */

    // Generic error class
    public class aDepErrorResponse
    {
        /// <summary>
        /// Shared by enrollment, status and show-order responses. Its Pascal-cased names match the
        /// vendor's error keys.
        /// </summary>
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    /*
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

    public class aDepEnrollDevicesResponse
    {
        /// <summary>
        /// Status entries for an enrollment call, which appear in the EnrollDevicesResponse list.
        /// </summary>
        public string StatusCode { get; set; }
        public string StatusMessage { get; set; }
    }
}
