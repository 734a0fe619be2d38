/*
 * Registers AutoMapper's static mappings that turn the aDep response types into the service's Dep
 * models, down to nested orders, deliveries, devices and errors. InitializeMapper must run once
 * before any Mapper.Map call on these types. Element maps are registered before the maps that
 * contain them, so collection members such as Devices and Deliveries can use them. A configuration
 * check follows each registration.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using AutoMapper;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class AppleDepCheckResponseMapper : IMapper
    {
        /// <summary>
        /// Each CreateMap adds to AutoMapper's global static configuration, so calling this more
        /// than once registers the same maps again.
        /// </summary>
        public void InitializeMapper()
        {

            Mapper.CreateMap<aDepErrorResponse, DepErrorResponse>()
                .ForMember(d => d.errorCode, o => o.MapFrom(s => s.ErrorCode))
                .ForMember(d => d.errorMessage, o => o.MapFrom(s => s.ErrorMessage));

            // Checks every map registered so far and throws if any destination member is left
            // unmapped, so a new property on a Dep model needs its own ForMember here.
            Mapper.AssertConfigurationIsValid();

            Mapper.CreateMap<aDepDevice, DepDevices>()
               .ForMember(d => d.AssetTag, o => o.MapFrom(s => s.assetTag))
               .ForMember(d => d.DeviceId, o => o.MapFrom(s => s.deviceId))
               .ForMember(d => d.DevicePostStatus, o => o.MapFrom(s => s.devicePostStatus))
               .ForMember(d => d.DevicePostStatusMessage, o => o.MapFrom(s => s.devicePostStatusMessage));

            Mapper.AssertConfigurationIsValid();

            // Devices relies on the aDepDevice map above to convert each element, and ShipDate
            // goes through the DepDateTimeResolverReverse resolver rather than a direct copy.
            Mapper.CreateMap<aDepDeliveries, DepDelivery>()
               .ForMember(d => d.DeliveryNumber, o => o.MapFrom(s => s.deliveryNumber))
               .ForMember(d => d.ShipDate, o => o.ResolveUsing<DepDateTimeResolverReverse>().FromMember(s => s.shipDate))
               .ForMember(d => d.DeliveryPostStatus, o => o.MapFrom(s => s.deliveryPostStatus))
               .ForMember(d => d.DeliveryPostStatusMessage, o => o.MapFrom(s => s.deliveryPostStatusMessage))
               .ForMember(d => d.Devices, o => o.MapFrom(s => s.devices));

            Mapper.AssertConfigurationIsValid();

            // Deliveries reuses the delivery map, which in turn reuses the device map, so the
            // order of registration matters.
            Mapper.CreateMap<aDepOrderDetails, DepOrderDetails>()
              .ForMember(d => d.OrderNumber, o => o.MapFrom(s => s.orderNumber))
              .ForMember(d => d.OrderDate, o => o.ResolveUsing<DepDateTimeResolverReverse>().FromMember(s => s.orderDate))
              .ForMember(d => d.OrderType, o => o.MapFrom(s => s.orderType))
              .ForMember(d => d.CustomerId, o => o.MapFrom(s => s.customerId))
              .ForMember(d => d.PoNumber, o => o.MapFrom(s => s.poNumber))
              .ForMember(d => d.Deliveries, o => o.MapFrom(s => s.deliveries))              
              .ForMember(d => d.ShowOrderStatusCode, o => o.MapFrom(s => s.showOrderStatusCode))
              .ForMember(d => d.ShowOrderStatusMessage, o => o.MapFrom(s => s.showOrderStatusMessage))
              .ForMember(d => d.OrderPostStatus, o => o.MapFrom(s => s.orderPostStatus))
              .ForMember(d => d.OrderPostStatusMessage, o => o.MapFrom(s => s.orderPostStatusMessage));

            Mapper.AssertConfigurationIsValid();

            // The collection members call Mapper.Map inside the lambda, which runs only when a
            // response is mapped. A null source list is passed on as null and is not enumerated,
            // and the select is an identity projection.
            Mapper.CreateMap<aDepCheckTrxStatusResponse, DepCheckTrxStatusResponse>()
                .ForMember(d => d.orders, o => o.MapFrom(s => Mapper.Map<IEnumerable<aDepOrderDetails>, IEnumerable<DepOrderDetails>>(s.Orders != null ? from x in s.Orders select x : null)))
                .ForMember(d => d.checkTransactionErrorResponse, o => o.MapFrom(s => Mapper.Map<IEnumerable<aDepErrorResponse>, IEnumerable<DepErrorResponse>>(s.CheckTransactionErrorResponse != null ? from x in s.CheckTransactionErrorResponse select x : null)))
                .ForMember(d => d.deviceEnrollmentTransactionID, o => o.MapFrom(s => s.DeviceEnrollmentTransactionID))
                .ForMember(d => d.transactionId, o => o.MapFrom(s => s.TransactionId))
                .ForMember(d => d.completedOn, o => o.MapFrom(s => s.CompletedOn))
                .ForMember(d => d.errorCode, o => o.MapFrom(s => s.ErrorCode))
                .ForMember(d => d.errorMessage, o => o.MapFrom(s => s.ErrorMessage))
                .ForMember(d => d.statusCode, o => o.MapFrom(s=> s.StatusCode));

            // This final check covers the whole configuration, including the top-level response
            // map.
            Mapper.AssertConfigurationIsValid();
        }
    }
}
