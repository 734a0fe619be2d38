/*
 * Registers static AutoMapper maps that turn the provider's order-lookup reply into the service's
 * response model: error entries, the detail record with converted dates, and the top-level
 * response. The response map calls Mapper.Map for its nested members while mapping, so the error
 * and detail maps must be registered before any response is mapped. A top-level error code on the
 * reply is added to the mapped error list.
 */
using AutoMapper;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX;
using System.Collections.Generic;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class OrderLookupResponseMapper : IMapper
    {

        public void InitializeMapper()
        {
            Mapper.CreateMap<RalvibexOrderErrorResponse, ErrorResponse>()
                .ForMember(d => d.ErrorCode, o => o.MapFrom(s => s.errorCode))
                .ForMember(d => d.ErrorMessage, o => o.MapFrom(s => s.errorMessage));

            // Each assert checks every map registered so far, so a new unmapped member fails here
            // at initialization, not at lookup time.
            Mapper.AssertConfigurationIsValid();

            // Every provider date is parsed by RalvibexDateTimeResolverReverse; a new date member needs
            // the same resolver or it will be copied unconverted.
            Mapper.CreateMap<RalvibexOrderLookupDetail, OrderLookupDetail>()
                .ForMember(d => d.appleCareSalesDate, o => o.ResolveUsing<RalvibexDateTimeResolverReverse>().FromMember(s => s.appleCareSalesDate))
                .ForMember(d => d.CreatedDate, o => o.ResolveUsing<RalvibexDateTimeResolverReverse>().FromMember(s => s.createdDate))
                .ForMember(d => d.CreditDate, o => o.ResolveUsing<RalvibexDateTimeResolverReverse>().FromMember(s => s.creditDate))
                .ForMember(d => d.DateOfPurchase, o => o.ResolveUsing<RalvibexDateTimeResolverReverse>().FromMember(s => s.dateOfPurchase))
                .ForMember(d => d.InvoiceDate, o => o.ResolveUsing<RalvibexDateTimeResolverReverse>().FromMember(s => s.invoiceDate));

            Mapper.AssertConfigurationIsValid();

            // Errors and detail are mapped through the maps above, not by convention.
            Mapper.CreateMap<RalvibexOrderLookupReponse, OrderLookupResponse>()
                .ForMember(d => d.TransactionId, o => o.MapFrom(s => s.transactionId))
                .ForMember(d => d.OrderErrors, o => o.MapFrom(s => Mapper.Map<IEnumerable<RalvibexOrderErrorResponse>, IEnumerable<ErrorResponse>>(s.lookupErrorResponse)))
                .ForMember(d => d.OrderDetail, o => o.MapFrom(s => Mapper.Map<RalvibexOrderLookupDetail, OrderLookupDetail>(s.orderLookupResponse)))
                .AfterMap((s, d) =>
                {
                    // A reply with errorCode set and two lookup errors yields three entries: the
                    // two mapped ones, then this one appended last.
                    if(!string.IsNullOrEmpty(s.errorCode))
                    {
                        // The mapped list may be null here, so it is created before the top-level
                        // error is added.
                        if (d.OrderErrors == null)
                        {
                            d.OrderErrors = new List<ErrorResponse>();
                        }

                        d.OrderErrors.Add(new ErrorResponse()
                        {
                            ErrorCode = s.errorCode,
                            ErrorMessage = s.errorMessage
                        });
                    }
                });

            Mapper.AssertConfigurationIsValid();
        }
    }
}
