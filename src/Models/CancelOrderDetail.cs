/*
 * Describes one cancelled order inside a CancelOrderResponse: the agreement, device, part and
 * product involved, the customer email, and the cancellation's date, reason and description, all
 * serialized through the WCF data contract.
 */
using System;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class CancelOrderDetail
    {
        [DataMember]
        public string AgreementNumber { get; set; }

        /// <summary>
        /// The DateTime members are non-nullable, so one left unset holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        [DataMember]
        public DateTime AppleCareSalesDate { get; set; }

        [DataMember]
        public DateTime CancellationDate { get; set; }

        [DataMember]
        public string CancellationDesc { get; set; }

        [DataMember]
        public CancelOrderReason CancellationReason { get; set; }

        [DataMember]
        public string CustomerEmailId { get; set; }

        [DataMember]
        public string DeviceId { get; set; }

        [DataMember]
        public string PartNumber { get; set; }

        [DataMember]
        public string ProductDescription { get; set; }

        [DataMember]
        public string PurchaseOrderNumber { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }
    }
}
