/*
 * Result of LookUpOrder, mapped from RalvibexOrderLookupReponse: an error list, a transaction id
 * and the single OrderLookupDetail found.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class OrderLookupResponse
    {
        [DataMember]
        public List<ErrorResponse> OrderErrors { get; set; }

        [DataMember]
        public string TransactionId { get; set; }

        [DataMember]
        public OrderLookupDetail OrderDetail { get; set; }
    }
}
