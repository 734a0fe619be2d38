/*
 * Result of VerifyOrder: a list of DeviceOrderDetail entries, a list of order errors, a single
 * top-level error code and message, and a transaction id.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class VerifyOrderResponse
    {
        [DataMember]
        public List<DeviceOrderDetail> DeviceOrderDetails { get; set; }

        [DataMember]
        public List<ErrorResponse> OrderErrors { get; set; }

        /// <summary>
        /// This code and message pair sits beside OrderErrors, so a caller checking for failure
        /// must look at both.
        /// </summary>
        [DataMember]
        public string ErrorCode { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string TransactionId { get; set; }
    }
}
