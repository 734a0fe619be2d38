/*
 * Registers the AutoMapper map that copies a DepCheckTrxStatusRequest's reseller id and enrollment
 * transaction id into an aDepCheckTrxStatusRequest and fills in its request context.
 * aDepRequestContext.Default() runs once, when InitializeMapper is called, and that result is used
 * for every mapping.
 */
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP;
using AutoMapper;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class AppleDepCheckRequestMapper : IMapper
    {
        public void InitializeMapper()
        {
            Mapper.CreateMap<DepCheckTrxStatusRequest, aDepCheckTrxStatusRequest>()
                .ForMember(d => d.depResellerId, o => o.MapFrom(s => s.DepResellerId))
                .ForMember(d => d.deviceEnrollmentTransactionId, o => o.MapFrom(s => s.DeviceEnrollmentTransactionId))
                .ForMember(d => d.requestContext, o => o.UseValue(aDepRequestContext.Default()));

            Mapper.AssertConfigurationIsValid();
        }
    }
}
