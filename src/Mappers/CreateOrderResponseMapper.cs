/*
 * Registers AutoMapper maps that turn the external create-order response models into the host's
 * response models, all on the shared static Mapper configuration. The top-level response map calls
 * Mapper.Map for its error and detail collections, and the detail map calls it for device
 * eligibility and order confirmation, so the inner maps are registered first and must exist before
 * any response is mapped. Date fields go through RalvibexDateTimeResolverReverse, and the whole
 * configuration is validated after each registration.
 */
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX;
using AutoMapper;
using System.Collections.Generic;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
	public class CreateOrderResponseMapper : IMapper
	{
		/// <summary>
		/// Must run before any create-order response is mapped, because the nested Mapper.Map calls
		/// in the MapFrom lambdas look up these maps when a response is mapped, not when they are
		/// registered here.
		/// </summary>
		public void InitializeMapper()
		{
		    //orderErrorResponse
            Mapper.CreateMap<RalvibexOrderErrorResponse, ErrorResponse>()
                .ForMember(d => d.ErrorCode, o => o.MapFrom(s => s.errorCode))
                .ForMember(d => d.ErrorMessage, o => o.MapFrom(s => s.errorMessage));
            // Validates every map registered so far, not only this one, so a destination member
            // left unmapped in any map throws here during initialization rather than later during
            // mapping.
            Mapper.AssertConfigurationIsValid();

            //deviceErrorResponse
            Mapper.CreateMap<RalvibexDeviceErrorResponse, ErrorResponse>()
                .ForMember(d => d.ErrorCode, o => o.MapFrom(s => s.errorCode))
                .ForMember(d => d.ErrorMessage, o => o.MapFrom(s => s.errorMessage));
            Mapper.AssertConfigurationIsValid();

            //orderConfirmation
            Mapper.CreateMap<RalvibexOrderConfirmation, OrderCreateConfirmation>()
                .ForMember(d => d.AppleCareSalesDate, o => o.ResolveUsing<RalvibexDateTimeResolverReverse>().FromMember(s => s.appleCareSalesDate));
            Mapper.AssertConfigurationIsValid();

            //deviceEligibility
            Mapper.CreateMap<RalvibexDeviceEligibility, DeviceOrderDetail>()
                .ForMember(d => d.CoverageDuration, o => o.MapFrom(s => s.coverageDuration))
                .ForMember(d => d.DeviceDateOfPurchase, o => o.ResolveUsing<RalvibexDateTimeResolverReverse>().FromMember(s => s.deviceDateOfPurchase))
                .ForMember(d => d.CoverageDuration, o => o.MapFrom(s => s.coverageDuration))
                .ForMember(d => d.DeviceErrors, o => o.MapFrom(s => s.deviceErrorResponse))
                .ForMember(d => d.DeviceId, o => o.MapFrom(s => s.deviceId))
                .ForMember(d => d.PartDescription, o => o.MapFrom(s => s.partDescription))
                .ForMember(d => d.PartNumber, o => o.MapFrom(s => s.partNumber))
                .ForMember(d => d.PocType, o => o.MapFrom(s => s.pocType))
                .ForMember(d => d.ProductDescription, o => o.MapFrom(s => s.productDescription))
                .ForMember(d => d.ProductStatement, o => o.MapFrom(s => s.productStatement))
                .ForMember(d => d.PurchaseMode, o => o.MapFrom(s => s.purchaseMode))
                .ForMember(d => d.RegisteredDevice, o => o.MapFrom(s => s.registeredDevice))
                .ForMember(d => d.SecondaryDisplay, o => o.MapFrom(s => s.secondaryDisplay))
                .ForMember(d => d.SecondarySerialNumber, o => o.MapFrom(s => s.secondarySerialNumber))
                .ForMember(d => d.SerialNumber, o => o.MapFrom(s => s.serialNumber));
            Mapper.AssertConfigurationIsValid();

            //orderDetail
            Mapper.CreateMap<RalvibexCreateOrderDetailsResponse, OrderDetail>()
                .ForMember(d => d.DeviceDetail, o => o.MapFrom(s => Mapper.Map<RalvibexDeviceEligibility, DeviceOrderDetail>(s.deviceEligibility)))
                .ForMember(d => d.OrderConfirmation, o => o.MapFrom(s => Mapper.Map<RalvibexOrderConfirmation, OrderCreateConfirmation>(s.orderConfirmation)));
            Mapper.AssertConfigurationIsValid();

            // TransactionId and both collections are mapped explicitly, and the collection
            // mappings reuse the element maps registered above.
            Mapper.CreateMap<RalvibexCreateOrderResponse, CreateOrderResponse>()
                .ForMember(d => d.TransactionId, o => o.MapFrom(s => s.transactionId))
                .ForMember(d => d.OrderErrors, o => o.MapFrom(s => Mapper.Map<IEnumerable<RalvibexOrderErrorResponse>, IEnumerable<ErrorResponse>>(s.orderErrorResponse)))
                .ForMember(d => d.OrderDetails, o => o.MapFrom(s => Mapper.Map<IEnumerable<RalvibexCreateOrderDetailsResponse>, IEnumerable<OrderDetail>>(s.orderDetailsResponses)))
                .AfterMap((s, d) =>
                {
                    // A top-level errorCode on the response is added as one more error after the
                    // collection errors are mapped; for example, errorCode "E1" with two mapped
                    // order errors gives three entries, the last holding E1 and its errorMessage.
                    if (!string.IsNullOrEmpty(s.errorCode))
                    {
                        if (d.OrderErrors == null)
                        {
                            // Created only when mapping left OrderErrors null, so an existing list
                            // keeps its entries and gains the top-level one at the end.
                            d.OrderErrors = new List<ErrorResponse>();
                        }

                        d.OrderErrors.Add(new ErrorResponse { ErrorCode = s.errorCode, ErrorMessage = s.errorMessage });
                    }
                });
            // Final check after the last map, so the complete set of create-order maps is
            // validated together.
            Mapper.AssertConfigurationIsValid();


        }
	}
}
