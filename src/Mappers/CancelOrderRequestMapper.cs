/*
 * Registers how a CancelOrderRequest becomes a RalvibexCancelOrderRequest. The date and the reason
 * go through resolvers, the order number and device id are copied, and a default request context
 * is attached.
 */
using AutoMapper;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX;




namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class CancelOrderRequestMapper : IMapper
    {

        public void InitializeMapper()
        {
            Mapper.CreateMap<CancelOrderRequest, RalvibexCancelOrderRequest>()
                .ForMember(d => d.cancellationDate, o => o.ResolveUsing<RalvibexDateTimeResolver>().FromMember(s => s.CancellationDate))
                .ForMember(d => d.cancelReasonCode, o => o.ResolveUsing<RalvibexCancelReasonCodeResolver>().FromMember(s => s.CancellationReason))
                .ForMember(d => d.purchaseOrderNumber, o => o.MapFrom(s => s.PurchaseOrderNumber))
                .ForMember(d => d.deviceId, o => o.MapFrom(s => s.DeviceId))
                .ForMember(d => d.requestContext, o => o.UseValue(RalvibexRequestContext.Default()));
            Mapper.AssertConfigurationIsValid();
        }
    }
}
