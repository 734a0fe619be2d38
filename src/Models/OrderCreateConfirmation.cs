/*
 * Confirmation half of an OrderDetail from CreateOrder: the agreement number, sales date, part and
 * coverage text, purchase mode, PO number, a terms URL and a warning message.
 */
using System;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class OrderCreateConfirmation
    {
        [DataMember]
        public string AgreementNumber { get; set; }
        [DataMember]
        public DateTime AppleCareSalesDate { get; set; }
        [DataMember]
        public string CoverageDurationStatement { get; set; }
        [DataMember]
        public string PartNumber { get; set; }
        [DataMember]
        public string PartType { get; set; }
        [DataMember]
        public string PocType { get; set; }
        [DataMember]
        public string PurchaseMode { get; set; }
        [DataMember]
        public string PurchaseOrderNumber { get; set; }
        /// <summary>
        /// A plain string; this contract does not validate the URL.
        /// </summary>
        [DataMember]
        public string TermConditionURL { get; set; }
        /// <summary>
        /// A filled WarningMessage does not turn the result into an error in this contract; errors
        /// travel in the response's OrderErrors.
        /// </summary>
        [DataMember]
        public string WarningMessage { get; set; }
    }
}
