/*
 * Registers static AutoMapper maps that turn a RALVIBEX verify-order reply, whose members are
 * lower-case, into the service's response models. The error and device-eligibility maps are
 * registered before the order-response map because that map calls Mapper.Map on those element
 * types. Each registration is followed by a configuration check. After member mapping, a top-level
 * error on the reply is folded into the same error list as the per-order errors.
 */
using System.Collections.Generic;
using System.Linq;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX;
using AutoMapper;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    using Interfaces;

    public class VerifyOrderResponseMapper : IMapper
    {
        public void InitializeMapper()
        {
            Mapper.CreateMap<RalvibexOrderErrorResponse, ErrorResponse>()
                  .ForMember(d => d.ErrorCode, o => o.MapFrom(s => s.errorCode))
                  .ForMember(d => d.ErrorMessage, o => o.MapFrom(s => s.errorMessage));
            // Checks every map registered so far, so a destination member left unmapped fails here
            // during initialization rather than later at mapping time.
            Mapper.AssertConfigurationIsValid();

            // Device-level errors share the ErrorResponse shape used for order errors, with the
            // same two fields copied.
            Mapper.CreateMap<RalvibexDeviceErrorResponse, ErrorResponse>()
                  .ForMember(d => d.ErrorCode, o => o.MapFrom(s => s.errorCode))
                  .ForMember(d => d.ErrorMessage, o => o.MapFrom(s => s.errorMessage));
            Mapper.AssertConfigurationIsValid();

            // CoverageDuration is configured twice with the same source. The date goes through
            // RalvibexDateTimeResolverReverse instead of a direct copy.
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

            // Only the deviceEligibility part of each order-detail entry reaches
            // DeviceOrderDetails; when orderDetailsResponses is null, null is handed to Mapper.Map
            // instead of calling Select on it.
            Mapper.CreateMap<RalvibexVerifyOrderResponse, VerifyOrderResponse>()
                .ForMember(d => d.TransactionId, o => o.MapFrom(s => s.transactionId))
                .ForMember(d => d.OrderErrors,
                    o => o.MapFrom(s => Mapper.Map<IEnumerable<RalvibexOrderErrorResponse>, IEnumerable<ErrorResponse>>(s.orderErrorResponse)))
                .ForMember(d => d.DeviceOrderDetails,
                    o =>
                        o.MapFrom(s => Mapper.Map<IEnumerable<RalvibexDeviceEligibility>, IEnumerable<DeviceOrderDetail>>(
                            s.orderDetailsResponses != null ?s.orderDetailsResponses.Select(d => d.deviceEligibility) : null)))
                .AfterMap((s, d) =>
                          {
                              // add erorr
                              if (!string.IsNullOrEmpty(s.errorCode))
                              {
                                  // AfterMap runs once members are mapped, so OrderErrors may
                                  // already hold the list mapped from orderErrorResponse or may
                                  // still be null.
                                  if (d.OrderErrors == null)
                                  {
                                      d.OrderErrors = new List<ErrorResponse>();
                                  }

                                  // The top-level code goes after any mapped entries: two
                                  // orderErrorResponse items plus a non-empty errorCode give three
                                  // errors, with the top-level one last.
                                  d.OrderErrors.Add(new ErrorResponse() { ErrorCode = s.errorCode, ErrorMessage = s.errorMessage });
                              }
                          });
            // This check also covers the order-response map, so each of its destination members
            // needs a mapping.
            Mapper.AssertConfigurationIsValid();

        }
    }
}
