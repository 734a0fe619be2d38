using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP
{
    /// <summary>
    /// Reply with zero or more order details and a vendor status.
    /// </summary>
    [DataContract]
    public class DepShowOrderDetailsResponse
    {
        #region Variables

        [DataMember]
        public string transactionId;
        [DataMember]
        public string status;
        [DataMember]
        public string statusMessage;
        [DataMember]
        public List<DepOrderDetailResponse> orderDetails;
        #endregion Variables
    }
}
