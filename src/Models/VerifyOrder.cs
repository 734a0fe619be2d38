using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    /// <summary>
    /// Service-layer contract for a verify call. The sales date is a DateTime here, while the
    /// vendor request classes carry dates as strings.
    /// </summary>
    [DataContract]
    public class VerifyOrderRequest
    {
        [DataMember]
        public System.DateTime AppleCareSalesDate { get; set; }

        [DataMember]
        public OrderPocDeliveryPreference PocDeliveryPreference { get; set; }

        /// <summary>
        /// A null list and an empty list both mean no devices. Callers must handle null, because
        /// the data contract serializer leaves a missing member unset.
        /// </summary>
        [DataMember]
        public List<OrderDeviceRequest> DeviceRequests { get; set; }
        /// <summary>
        /// The customer fields are flat here. The vendor request nests the same fields under
        /// customerRequest.
        /// </summary>
        [DataMember]
        public string CustomerFirstName { get; set; }
        [DataMember]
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

    /// <summary>
    /// Callers should check ErrorCode and OrderErrors before reading the detail list, because
    /// either one can be filled in while the other is empty.
    /// </summary>
    [DataContract]
    public class VerifyOrderResponse
    {
        [DataMember]
        public List<DeviceOrderDetail> DeviceOrderDetails { get; set; }

        [DataMember]
        public List<ErrorResponse> OrderErrors { get; set; }

        [DataMember]
        public string ErrorCode { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }

        [DataMember]
        public string TransactionId { get; set; }
    }
}
