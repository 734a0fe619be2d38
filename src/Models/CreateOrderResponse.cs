/*
 * Result of CreateOrder: errors, a transaction id, and a list of OrderDetail entries, each pairing
 * device details with an order confirmation.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class CreateOrderResponse
    {
        [DataMember]
        public List<ErrorResponse> OrderErrors { get; set; }
        [DataMember]
        public string TransactionId { get; set; }
        [DataMember]
        public List<OrderDetail> OrderDetails { get; set; }
    }
}
