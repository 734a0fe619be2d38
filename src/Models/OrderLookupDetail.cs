/*
 * Full record of one looked-up order, returned in OrderLookupResponse.OrderDetail. It holds
 * agreement and coverage status, order, invoice and credit references, device identifiers with
 * their Old counterparts, part data, and the sold-to and ship-to parties. All members are plain
 * data with no logic.
 */
using System;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class OrderLookupDetail
    {
        #region Properties

        [DataMember]
        public string AgreementNumber { get; set; }

        /// <summary>
        /// This is the only member here with a lower-case first letter. DataMember uses the
        /// property name as written, so the element is named appleCareSalesDate in the contract.
        /// </summary>
        [DataMember]
        public DateTime appleCareSalesDate { get; set; }

        [DataMember]
        public string AppleCareStatus { get; set; }

        [DataMember]
        public string CoverageDuration { get; set; }

        /// <summary>
        /// Like every DateTime member here, it is non-nullable, so a date without a value shows as
        /// DateTime.MinValue; callers must test for that rather than for null.
        /// </summary>
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public DateTime CreditDate { get; set; }

        [DataMember]
        public string CreditMemo { get; set; }

        [DataMember]
        public string CustomerEmailId { get; set; }

        [DataMember]
        public DateTime DateOfPurchase { get; set; }

        [DataMember]
        public string DeviceId { get; set; }

        /// <summary>
        /// IMEI and MEID sit beside DeviceId as separate identifiers. The Old members repeat these
        /// three under an Old prefix.
        /// </summary>
        [DataMember]
        public string IMEI { get; set; }

        [DataMember]
        public string IncidentAvailable { get; set; }

        [DataMember]
        public DateTime InvoiceDate { get; set; }

        [DataMember]
        public string InvoiceNumber { get; set; }

        [DataMember]
        public string LimitedWarranty { get; set; }

        [DataMember]
        public string MEID { get; set; }

        /// <summary>
        /// Kept as a string, so no numeric parsing or currency handling happens in this contract.
        /// </summary>
        [DataMember]
        public string MonthlyPayment { get; set; }

        [DataMember]
        public string OldDeviceID { get; set; }

        [DataMember]
        public string OldIMEI { get; set; }

        [DataMember]
        public string OldMEID { get; set; }

        [DataMember]
        public string OrderDescription { get; set; }

        [DataMember]
        public string OrderStatus { get; set; }

        [DataMember]
        public string PartDescription { get; set; }

        [DataMember]
        public string PartNumber { get; set; }

        [DataMember]
        public string PurchaseOrderNumber { get; set; }

        [DataMember]
        public string SerialNumber { get; set; }

        [DataMember]
        public string ShipTo { get; set; }

        [DataMember]
        public string ShipToName { get; set; }

        [DataMember]
        public string SoldTo { get; set; }

        [DataMember]
        public string SoldToName { get; set; }

        #endregion Properties
    }
}
