/*
 * Registers one static AutoMapper map that turns a DEP show-order-details response into its
 * outward form, copying the error, transaction, status and timestamp fields one to one, then
 * asserts the whole configuration so startup fails if any destination member is left unmapped.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class AppleDepOrderResponseMapper : IMapper
    {
        public void InitializeMapper()
        {
            Mapper.CreateMap<aDepShowOrderDetailsResponse, DepShowOrderDetailsResponse>()
                .ForMember(d => d.orders, o => o.MapFrom(s => Mapper.Map<IEnumerable<aDepOrderDetails>, IEnumerable<DepOrderDetails>>(s.Orders != null ? s.Orders.Select(x => x) : null)))
                .ForMember(d => d.showOrderErrorResponse, o => o.MapFrom(s => Mapper.Map<IEnumerable<aDepErrorResponse>, IEnumerable<DepErrorResponse>>(s.ShowOrderErrorResponse != null ? s.ShowOrderErrorResponse.Select(x => x) : null)))
                .ForMember(d => d.errorCode, o => o.MapFrom(s => s.ErrorCode))
                .ForMember(d => d.errorMessage, o => o.MapFrom(s => s.ErrorMessage))
                .ForMember(d => d.transactionId, o => o.MapFrom(s => s.TransactionId))
                .ForMember(d => d.statusCode, o => o.MapFrom(s => s.StatusCode))
                .ForMember(d => d.respondedOn, o => o.MapFrom(s => s.RespondedOn));

            Mapper.AssertConfigurationIsValid();
        }
    }
}
