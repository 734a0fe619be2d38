/*
 * Registers a static AutoMapper map that turns a reseller order-details request into the
 * provider's request type, then checks the configuration.
 */
using AutoMapper;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class AppleDepOrderRequestMapper : IMapper
    {
        public void InitializeMapper()
        {
            // requestContext is never read from the source; every mapped request gets
            // aDepRequestContext.Default().
            Mapper.CreateMap<DepShowOrderDetailsRequest, aDepShowOrderDetailsRequest>()
                .ForMember(d => d.depResellerId, o => o.MapFrom(s => s.DepResellerId))
                .ForMember(d => d.orderNumbers, o => o.MapFrom(s => s.OrderNumbers))
                .ForMember(d => d.requestContext, o => o.UseValue(aDepRequestContext.Default()));

            // Throws at startup if any registered map leaves a destination member unmapped.
            Mapper.AssertConfigurationIsValid();
        }
    }
}
