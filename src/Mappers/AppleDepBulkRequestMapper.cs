/*
 * Registers AutoMapper's static maps that turn a DepBulkEnrollRequest into the aDep request types
 * one level at a time: devices, then deliveries holding devices, then order details holding
 * deliveries, then the bulk request holding orders. Order and ship dates pass through
 * DepDateTimeResolver, and each bulk request gets a default request context. InitializeMapper must
 * run before any Map call on these types.
 */
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using AutoMapper;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class AppleDepBulkRequestMapper : IMapper
    {
        public void InitializeMapper()
        {
            // Inner maps are created first so that each AssertConfigurationIsValid call finds the
            // maps for nested member types already registered.
            Mapper.CreateMap<DepDevices, aDepDeviceRequest>()
                .ForMember(d => d.deviceId, o => o.MapFrom(s => s.DeviceId))
                .ForMember(d => d.assetTag, o => o.MapFrom(s => s.AssetTag));

            Mapper.AssertConfigurationIsValid();


            Mapper.CreateMap<DepDelivery, aDepDeliveriesRequest>()
                .ForMember(d => d.deliveryNumber, o => o.MapFrom(s => s.DeliveryNumber))
                .ForMember(d => d.shipDate, o => o.ResolveUsing<DepDateTimeResolver>().FromMember(s => s.ShipDate))
                .ForMember(d => d.devices, o => o.MapFrom(s => s.Devices));

            Mapper.AssertConfigurationIsValid();

            Mapper.CreateMap<DepOrderDetails, aDepOrderDetailsRequest>()
                .ForMember(d => d.orderNumber, o => o.MapFrom(s => s.OrderNumber))
                .ForMember(d => d.orderDate, o => o.ResolveUsing<DepDateTimeResolver>().FromMember(s => s.OrderDate))
                .ForMember(d => d.orderType, o => o.MapFrom(s => s.OrderType))
                .ForMember(d => d.customerId, o => o.MapFrom(s => s.CustomerId))
                .ForMember(d => d.poNumber, o => o.MapFrom(s => s.PoNumber))
                .ForMember(d => d.deliveries, o => o.MapFrom(s => s.Deliveries));

            Mapper.AssertConfigurationIsValid();

            // The orders member calls Mapper.Map itself when a request is mapped, so it relies on
            // the DepOrderDetails map above. aDepRequestContext.Default() is called once here,
            // when the map is configured, not once per request.
            Mapper.CreateMap<DepBulkEnrollRequest, aDepBulkEnrollRequest>()
                .ForMember(d => d.depResellerId, o => o.MapFrom(s => s.DepResellerId))
                .ForMember(d => d.transactionId, o => o.MapFrom(s => s.TransactionId))
                .ForMember(d => d.orders, o => o.MapFrom(s => Mapper.Map<System.Collections.Generic.IEnumerable<DepOrderDetails>, System.Collections.Generic.IEnumerable<aDepOrderDetailsRequest>>(s.Orders)))
                .ForMember(d => d.requestContext, o => o.UseValue(aDepRequestContext.Default()));

            Mapper.AssertConfigurationIsValid();
        }
    }
}
