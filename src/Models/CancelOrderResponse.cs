/*
 * Result of CancelOrder, mapped from the Ralvibex reply: any errors in OrderErrors, the
 * transaction id, and the cancelled order's details.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class CancelOrderResponse
    {
        [DataMember]
        public List<ErrorResponse> OrderErrors { get; set; }

        [DataMember]
        public string TransactionId { get; set; }

        [DataMember]
        public CancelOrderDetail OrderDetail { get; set; }
    }
}
