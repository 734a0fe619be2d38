/*
 * Caller input to VerifyOrder, mapped to RalvibexVerifyOrderRequest before sending. Its members,
 * their order and their required flags are the same as in CreateOrderRequest, so the same data can
 * go to CreateOrder unchanged. The region directives only group the code and have no effect at run
 * time.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{

    #region Entities
    #region Sevices

    #region Request

    [DataContract]
    public class VerifyOrderRequest
    {
        #region Properities
        /// <summary>
        /// Required as an element. As a DateTime it cannot be null, so presence is all that is
        /// checked.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime AppleCareSalesDate { get; set; }
        [DataMember]
        public OrderPocDeliveryPreference PocDeliveryPreference { get; set; }
        /// <summary>
        /// Each entry is an OrderDeviceRequest with its own required DeviceId. The list itself may
        /// be empty and still pass the contract.
        /// </summary>
        [DataMember(IsRequired = true)]
        public List<OrderDeviceRequest> DeviceRequests { get; set; }
        [DataMember(IsRequired = true)]
        public string PurchaseOrderNumber { get; set; }
        [DataMember(IsRequired = true)]
        public string CustomerFirstName { get; set; }
        [DataMember(IsRequired = true)]
        public string CustomerLastName { get; set; }
        /// <summary>
        /// The company and address members are optional and stay null when omitted.
        /// </summary>
        [DataMember]
        public string CompanyName { get; set; }
        [DataMember]
        public string CustomerEmailId { get; set; }
        [DataMember]
        public string AddressLine1 { get; set; }
        [DataMember]
        public string AddressLine2 { get; set; }
        [DataMember]
        public string City { get; set; }
        [DataMember]
        public string StateCode { get; set; }
        [DataMember]
        public string CountryCode { get; set; }
        [DataMember]
        public string PrimaryPhoneNumber { get; set; }
        [DataMember]
        public string ZipCode { get; set; }
        #endregion Properities

    }
    #endregion Request

    #endregion Sevices
    #endregion Entities
}
