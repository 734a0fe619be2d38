/*
 * Caller input to CancelOrder, which AutoMapper maps to RalvibexCancelOrderRequest before it is
 * sent.
 */
using System;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class CancelOrderRequest
    {
        /// <summary>
        /// IsRequired makes deserialization reject a message that lacks DeviceId or
        /// CancellationDate. PurchaseOrderNumber and the reason may be omitted.
        /// </summary>
        [DataMember(IsRequired = true)] public string DeviceId { get; set; }

        [DataMember] public string PurchaseOrderNumber { get; set; }

        [DataMember(IsRequired = true)] public DateTime CancellationDate { get; set; }

        [DataMember]
        public CancelOrderReason CancellationReason { get; set; }
    }
}
