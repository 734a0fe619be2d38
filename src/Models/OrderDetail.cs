/*
 * Pairs one DeviceOrderDetail with its OrderCreateConfirmation, forming one entry of
 * CreateOrderResponse.OrderDetails.
 */
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class OrderDetail
    {
        [DataMember]
        public DeviceOrderDetail DeviceDetail { get; set; }
        [DataMember]
        public OrderCreateConfirmation OrderConfirmation { get; set; }
    }
}
