/*
 * One device entry inside CreateOrderRequest and VerifyOrderRequest: a required DeviceId, an
 * optional secondary serial number and the hardware purchase date.
 */
using System;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class OrderDeviceRequest
    {
        [DataMember(IsRequired = true)]
        public string DeviceId { get; set; }
        [DataMember] 
        public string SecondarySerialNumber { get; set; }
        /// <summary>
        /// Neither required nor nullable, so an omitted date arrives as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime HardwareDateOfPurchase { get; set; }
    }
}
