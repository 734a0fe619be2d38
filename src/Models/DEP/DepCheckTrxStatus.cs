using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP
{
    /// <summary>
    /// Status query for an earlier enrollment. Nothing is marked required, so a missing id reaches
    /// the mapper as null.
    /// </summary>
    [DataContract]
    public class DepCheckTrxStatusRequest
    {
        #region Variables

        [DataMember]
        public string resellerId;
        /// <summary>
        /// Used in the saved file names; when null, the names end with an underscore.
        /// </summary>
        [DataMember]
        public string deviceEnrollmentTransactionId;
        [DataMember]
        public DepAdminClientInfo admin;  
        [DataMember]
        public DepClientInfo client;

        #endregion Variables
    }

    /// <summary>
    /// Status reply. Every member is a string, including versionCode.
    /// </summary>
    [DataContract]
    public class DepCheckTrxStatusResponse
    {
        #region Variables

        [DataMember]
        public string transactionId;
        [DataMember]
        public string versionCode;
        [DataMember]
        public string status;
        [DataMember]
        public string enrollmentRequestTransactionId;
        [DataMember]
        public string deviceEnrollmentTransactionStatus;
        #endregion Variables

    }
}
