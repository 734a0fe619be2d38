/*
 * Registers three maps for cancel-order replies: error items, order detail, and the top-level
 * response, which maps its nested error list and detail through the first two. The nested
 * Mapper.Map calls run only when a response is mapped, so those maps must already be registered by
 * then. AfterMap then adds a response-level error to the same error list.
 */
using AutoMapper;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX;
using System.Collections.Generic;


namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class CancelOrderResponseMapper : IMapper
    {
        public void InitializeMapper()
        {
            Mapper.CreateMap<RalvibexOrderErrorResponse, ErrorResponse>()
               .ForMember(d => d.ErrorCode, o => o.MapFrom(s => s.errorCode))
               .ForMember(d => d.ErrorMessage, o => o.MapFrom(s => s.errorMessage));
            Mapper.AssertConfigurationIsValid();
            // The two dates pass through the reverse date resolver and the reason code through its
            // own reverse resolver. Other CancelOrderDetail members depend on matching names,
            // which the assertion below checks.
            Mapper.CreateMap<RalvibexCancelOrderDetailResponse, CancelOrderDetail>()
              .ForMember(d => d.AppleCareSalesDate, o => o.ResolveUsing<RalvibexDateTimeResolverReverse>().FromMember(s => s.applecareSalesDate))
              .ForMember(d => d.CancellationDate, o => o.ResolveUsing<RalvibexDateTimeResolverReverse>().FromMember(s => s.cancellationDate))
              .ForMember(d => d.CancellationReason, o => o.ResolveUsing<RalvibexCancelReasonCodeResolverReverse>().FromMember(s => s.cancellationReasonCode));
            Mapper.AssertConfigurationIsValid();
            Mapper.CreateMap<RalvibexCancelOrderResponse, CancelOrderResponse>()
                 .ForMember(d => d.TransactionId, o => o.MapFrom(s => s.transactionId))
                 .ForMember(d => d.OrderErrors, o => o.MapFrom(s => Mapper.Map<System.Collections.Generic.IEnumerable<RalvibexOrderErrorResponse>, System.Collections.Generic.IEnumerable<ErrorResponse>>(s.orderErrorResponse)))
                  .ForMember(d => d.OrderDetail, o => o.MapFrom(s => Mapper.Map<RalvibexCancelOrderDetailResponse, CancelOrderDetail>(s.cancelOrderResponse)))
                   .AfterMap((s, d) =>
                   {
                       // A response-level errorCode is appended after any per-order errors. Two
                       // per-order errors plus a top-level code give three entries, with that code
                       // last. A null or empty code adds nothing.
                       if (!string.IsNullOrEmpty(s.errorCode))
                       {
                           if (d.OrderErrors == null) { d.OrderErrors = new List<ErrorResponse>(); }
                           d.OrderErrors.Add(new ErrorResponse { ErrorCode = s.errorCode, ErrorMessage = s.errorMessage });
                       }
                   });
                 Mapper.AssertConfigurationIsValid();
        }
    }
}
