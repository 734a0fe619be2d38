/*
 * Caller input to CreateOrder, mapped to RalvibexCreateOrderRequest. It holds the sales date,
 * delivery preference, the devices to cover, the purchase order number, and the customer's name
 * and contact data. Its members and required flags match VerifyOrderRequest.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class CreateOrderRequest
    {
        /// <summary>
        /// IsRequired rejects a message that lacks this element. For a DateTime it checks presence
        /// only, since the type cannot be null.
        /// </summary>
        [DataMember(IsRequired = true)]
        public DateTime AppleCareSalesDate { get; set; }
        [DataMember]
        public OrderPocDeliveryPreference PocDeliveryPreference { get; set; }
        /// <summary>
        /// Required only as an element, so an empty list is still accepted by this contract.
        /// </summary>
        [DataMember(IsRequired = true)]
        public List<OrderDeviceRequest> DeviceRequests { get; set; }
        [DataMember(IsRequired = true)]
        public string PurchaseOrderNumber { get; set; }
        [DataMember(IsRequired = true)]
        public string CustomerFirstName { get; set; }
        [DataMember(IsRequired = true)]
        public string CustomerLastName { get; set; }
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
    }
}
