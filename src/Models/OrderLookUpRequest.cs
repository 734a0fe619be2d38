/*
 * Caller input to LookUpOrder. DeviceId is required, while PurchaseOrderNumber and CustomerEmailId
 * may be omitted. The whole object is mapped to RalvibexOrderLookUpRequest.
 */
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class OrderLookUpRequest
    {
        [DataMember(IsRequired = true)]
        public string DeviceId { get; set; }

        [DataMember]
        public string PurchaseOrderNumber { get; set; }

        [DataMember]
        public string CustomerEmailId { get; set; }
    }
}
