/*
 * Data contracts for the ESD get-token operation. The request requires four string identifiers.
 * The response carries transaction ids, completion time, status and a list of DepErrorResponse
 * errors.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.ESD
{
    [DataContract]
    public class EsdGetTokenRequest
    {
        // purchaseRef should match what you send to DEP on enrollmentDetails[].deviceId
        [DataMember(IsRequired = true)]
        public string PurchaseRef { get; set; } // <-- Supposed to be DepDevices.DeviceId
        /// <summary>
        /// Each IsRequired member must be present when deserializing, or DataContractSerializer
        /// throws.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string SalesRef { get; set; }
        [DataMember(IsRequired = true)]
        public string TerminalId { get; set; }
        [DataMember(IsRequired = true)]
        public string TransactionId { get; set; }
    }

    [DataContract]
    public class EsdGetTokenResponse
    {
        [DataMember]
        public List<DepErrorResponse> checkTransactionErrorResponse { get; set; }
        [DataMember]
        public string deviceEnrollmentTransactionID { get; set; }
        [DataMember]
        public string transactionId { get; set; }
        /// <summary>
        /// completedOn is non-nullable, so it stays default(DateTime) when no time is given.
        /// </summary>
        [DataMember]
        public DateTime completedOn { get; set; }
        [DataMember]
        public string errorCode { get; set; }
        [DataMember]
        public string errorMessage { get; set; }
        [DataMember]
        public string statusCode { get; set; }
    }
}
