/*
 * Plain models with no attributes for the ESD token call: the request names a reseller and an
 * enrollment transaction, and the response returns status, errors and completion time.
 */
using System;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.ESD
{
    public class aEsdGetTokenRequest
    {
        public string depResellerId { get; set; }

        public string deviceEnrollmentTransactionId { get; set; }
    }

    public class aEsdGetTokenResponse
    {
        public string DeviceEnrollmentTransactionID { get; set; }
        public string TransactionId { get; set; }
        public DateTime CompletedOn { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string StatusCode { get; set; }
    }
}
