/*
 * Registers the map from the host's order lookup request to the external lookup request, copying
 * the email, purchase order number and device id.
 */
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX;
using AutoMapper;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
	public class OrderLookupRequestMapper : IMapper
	{
		public void InitializeMapper()
		{
            // requestContext uses UseValue, so RalvibexRequestContext.Default() runs once here and
            // that same value is set on every mapped request.
            Mapper.CreateMap<OrderLookUpRequest, RalvibexOrderLookUpRequest>()
                .ForMember(d => d.customerEmailId, o => o.MapFrom(s => s.CustomerEmailId))
                .ForMember(d => d.purchaseOrderNumber, o => o.MapFrom(s => s.PurchaseOrderNumber))
                .ForMember(d => d.deviceId, o => o.MapFrom(s => s.DeviceId))
                .ForMember(d => d.requestContext, o => o.UseValue(RalvibexRequestContext.Default()));
            Mapper.AssertConfigurationIsValid();
		}
	}
}
