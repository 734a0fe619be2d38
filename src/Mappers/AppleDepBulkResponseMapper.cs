/*
 * Registers the AutoMapper maps that turn bulk device-enrollment responses into their
 * lower-case-named counterparts. The error and per-device maps are registered first. The bulk map
 * then calls the static Mapper on its nested collections to reuse them. Configuration is validated
 * after each registration.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class AppleDepBulkResponseMapper : IMapper
    {
        public void InitializeMapper()
        {
            Mapper.CreateMap<aDepErrorResponse, DepErrorResponse>()
                .ForMember(d => d.errorCode, o => o.MapFrom(s => s.ErrorCode))
                .ForMember(d => d.errorMessage, o => o.MapFrom(s => s.ErrorMessage));

            // Each check covers all maps in the static Mapper so far, so a failure points at the
            // most recent registration or an earlier one.
            Mapper.AssertConfigurationIsValid();

            Mapper.CreateMap<aDepEnrollDevicesResponse, DepEnrollDevicesResponse>()
                .ForMember(d => d.statusCode, o => o.MapFrom(s => s.StatusCode))
                .ForMember(d => d.statusMessage, o => o.MapFrom(s => s.StatusMessage));
            

            Mapper.AssertConfigurationIsValid();

            Mapper.CreateMap<aDepBulkEnrollResponse, DepBulkEnrollResponse>()
                .ForMember(d => d.enrollDevicesResponse,
                    o => o.MapFrom(s => Mapper.Map<IEnumerable<aDepEnrollDevicesResponse>, IEnumerable<DepEnrollDevicesResponse>>(s.EnrollDevicesResponse!=null? s.EnrollDevicesResponse.Select(x => x):null)))
                .ForMember(d => d.enrollDeviceErrorResponse,
                     o => o.MapFrom(s => Mapper.Map<IEnumerable<aDepErrorResponse>, IEnumerable<DepErrorResponse>>(s.EnrollDeviceErrorResponse != null ? s.EnrollDeviceErrorResponse.Select(x => x) : null)))
                .ForMember(d => d.deviceEnrollmentTransactionId, o => o.MapFrom(s => s.DeviceEnrollmentTransactionId))
                .ForMember(d => d.errorMessage, o => o.MapFrom(s => s.ErrorMessage))
                .ForMember(d => d.transactionId, o => o.MapFrom(s => s.TransactionId))
                .ForMember(d => d.errorCode, o => o.MapFrom(s => s.ErrorCode));

            // This final check validates the bulk map's members together with both element maps.
            Mapper.AssertConfigurationIsValid();
        }
    }
}
