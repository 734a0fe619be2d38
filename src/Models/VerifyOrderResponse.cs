using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    /// <summary>
    /// Verify result, shaped like the create result: per-device details plus order-level errors.
    /// </summary>
    [DataContract]
    public class VerifyOrderResponse
    {
        [DataMember] public List<ErrorResponse> OrderErrors { get; set; }

        [DataMember] public List<OrderDetail> OrderDetails { get; set; }

        [DataMember] public string TransactionId { get; set; }
    }
}
