using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP
{
    /// <summary>
    /// Reply to a bulk enrollment.
    /// </summary>
    [DataContract]
    public class DepBulkEnrollResponse
    {
        #region Variables
        [DataMember]
        public string transactionId;
        /// <summary>
        /// Nullable decimal here, while DepCheckTrxStatusResponse holds versionCode as a string;
        /// mappings must convert between them.
        /// </summary>
        [DataMember]
        public Nullable<Decimal> versionCode;
        [DataMember]
        public string status;
        /// <summary>
        /// Id to pass as deviceEnrollmentTransactionId in a later status check.
        /// </summary>
        [DataMember]
        public string enrollmentRequestTransactionId;
        [DataMember]
        public List<DepEnrollDevicesResponse> deviceEnrollmentResponse;
        #endregion Variables
    }
}
