/*
 * Per-device result used by VerifyOrderResponse directly and by CreateOrderResponse through
 * OrderDetail. It covers coverage, part and product text, purchase mode, registration and serial
 * numbers, plus that device's own error list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class DeviceOrderDetail
    {
        #region Properties
        [DataMember]
        public string CoverageDuration { get; set; }
        /// <summary>
        /// Non-nullable, so an unset purchase date shows as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DeviceDateOfPurchase { get; set; }
        /// <summary>
        /// Errors specific to this device, on top of the order-level OrderErrors of the enclosing
        /// response.
        /// </summary>
        [DataMember]
        public List<ErrorResponse> DeviceErrors { get; set; }
        [DataMember]
        public string DeviceId { get; set; }
        [DataMember]
        public string PartDescription { get; set; }
        [DataMember]
        public string PartNumber { get; set; }
        [DataMember]
        public string PocType { get; set; }
        [DataMember]
        public string ProductDescription { get; set; }
        [DataMember]
        public string ProductStatement { get; set; }
        [DataMember]
        public string PurchaseMode { get; set; }
        [DataMember]
        public string RegisteredDevice { get; set; }
        [DataMember]
        public string SecondaryDisplay { get; set; }
        [DataMember]
        public string SecondarySerialNumber { get; set; }
        [DataMember]
        public string SerialNumber { get; set; }
        #endregion Properties


    }
}
