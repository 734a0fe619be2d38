/*
 * Registers three static AutoMapper maps for a verify-order request: flat customer fields into a
 * customer request, each order device into a device request, and the whole order into the outbound
 * request that embeds both. The outbound map calls the other two through Mapper.Map at map time,
 * so all three must be registered before use; each step re-asserts the configuration.
 */
using System.Collections.Generic;
using AutoMapper;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class VerifyOrderRequestMapper : IMapper
    {
        public void InitializeMapper()
        {
            Mapper.CreateMap<VerifyOrderRequest, RalvibexCustomerRequest>()
                .ForMember(d => d.addressLine1, o => o.MapFrom(s => s.AddressLine1))
                .ForMember(d => d.addressLine2, o => o.MapFrom(s => s.AddressLine2))
                .ForMember(d => d.city, o => o.MapFrom(s => s.City))
                .ForMember(d => d.companyName, o => o.MapFrom(s => s.CompanyName))
                .ForMember(d => d.countryCode, o => o.MapFrom(s => s.CountryCode))
                .ForMember(d => d.customerEmailId, o => o.MapFrom(s => s.CustomerEmailId))
                .ForMember(d => d.customerFirstName, o => o.MapFrom(s => s.CustomerFirstName))
                .ForMember(d => d.customerLastName, o => o.MapFrom(s => s.CustomerLastName))
                .ForMember(d => d.primaryPhoneNumber, o => o.MapFrom(s => s.PrimaryPhoneNumber))
                .ForMember(d => d.stateCode, o => o.MapFrom(s => s.StateCode))
                .ForMember(d => d.zipCode, o => o.MapFrom(s => s.ZipCode));

            // Validates every map registered so far, so it throws here if a customer destination
            // field has no source.
            Mapper.AssertConfigurationIsValid();

            Mapper.CreateMap<OrderDeviceRequest, RalvibexDeviceRequest>()
                .ForMember(d => d.deviceId, o => o.MapFrom(s => s.DeviceId))
                .ForMember(d => d.secondarySerialNumber, o => o.MapFrom(s => s.SecondarySerialNumber))
                .ForMember(d => d.hardwareDateOfPurchase, o => o.ResolveUsing<RalvibexDateTimeResolver>().FromMember(d => d.HardwareDateOfPurchase));

            Mapper.AssertConfigurationIsValid();
            Mapper.CreateMap<VerifyOrderRequest, RalvibexVerifyOrderRequest>()
                .ForMember(d => d.appleCareSalesDate, o => o.ResolveUsing<RalvibexDateTimeResolver>().FromMember(d => d.AppleCareSalesDate))
                .ForMember(d => d.customerRequest, o => o.MapFrom(u => Mapper.Map<VerifyOrderRequest,RalvibexCustomerRequest>(u)))
                .ForMember(d => d.deviceRequest, o => o.MapFrom(u => Mapper.Map<IEnumerable<OrderDeviceRequest>,IEnumerable<RalvibexDeviceRequest>>( u.DeviceRequests)))
                .ForMember(d => d.marketID, o => o.Ignore())
                .ForMember(d => d.MRC, o => o.Ignore())
                .ForMember(d => d.overridePocFlag, o => o.Ignore())
                .ForMember(d => d.emailFlag, o => o.Ignore())
                .ForMember(d => d.pocLanguage, o => o.UseValue(AppSettings.RalvibexPocLanguage))
                .ForMember(d => d.purchaseOrderNumber, o => o.UseValue(AppSettings.RalvibexPurchaseOrderNumber))
                .ForMember(d => d.requestContext, o => o.UseValue(RalvibexRequestContext.Default()))
                .AfterMap((o, d) =>
                {
                    // The EMAIL delivery preference maps to "E"; every other
                    // value, including any undefined one, maps to "H".
                    d.pocDeliveryPreference = o.PocDeliveryPreference == OrderPocDeliveryPreference.EMAIL ? "E" : "H";
                    // Set after mapping so it overrides the ignored member; it is "1" only for the
                    // EMAIL preference, paired with "E" above.
                    d.emailFlag = o.PocDeliveryPreference == OrderPocDeliveryPreference.EMAIL ? "1" : "0";
                });

            Mapper.AssertConfigurationIsValid();
        }
    }
}
