/*
 * Registers AutoMapper maps from the incoming order models to the service's request types in the
 * static Mapper configuration. The customer map flattens fields of a CreateOrderRequest, the
 * device map converts each OrderDeviceRequest, and the create-order map builds its nested customer
 * and device members by calling Mapper.Map with those two maps while a request is mapped.
 * InitializeMapper must therefore run before any CreateOrderRequest is mapped.
 */
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;
using AutoMapper;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    using Model = Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
    using RALVIBEX = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX;

    //I: IMapper - This method is responsible for the initialization of the mapping between the two compared object.
    public class CreateOrderRequestMapper : Interfaces.IMapper
    {
        /// <summary>
        /// Each AssertConfigurationIsValid call checks every map registered so far and throws if a
        /// destination member is left unmapped, so a bad map stops startup rather than a later
        /// request.
        /// </summary>
        public void InitializeMapper()
        {
            // The customer fields are copied from flat properties of the order request itself, so
            // one CreateOrderRequest supplies both this map and the create-order map.
            Mapper.CreateMap<Model.CreateOrderRequest, RALVIBEX.RalvibexCustomerRequest>()
                .ForMember(d => d.addressLine1,
                (o) => o.MapFrom(s => s.AddressLine1))
                .ForMember(d => d.addressLine2,
                (o) => o.MapFrom(s => s.AddressLine2))
                .ForMember(d => d.city,
                (o) => o.MapFrom(s => s.City))
                .ForMember(d => d.companyName,
                (o) => o.MapFrom(s => s.CompanyName))
                .ForMember(d => d.countryCode,
                (o) => o.MapFrom(s => s.CountryCode))
                .ForMember(d => d.customerEmailId,
                (o) => o.MapFrom(s => s.CustomerEmailId))
                .ForMember(d => d.customerFirstName,
                (o) => o.MapFrom(s => s.CustomerFirstName))
                .ForMember(d => d.customerLastName,
                (o) => o.MapFrom(s => s.CustomerLastName))
                .ForMember(d => d.primaryPhoneNumber,
                (o) => o.MapFrom(s => s.PrimaryPhoneNumber))
                .ForMember(d => d.stateCode,
                (o) => o.MapFrom(s => s.StateCode))
                .ForMember(d => d.zipCode,
                (o) => o.MapFrom(s => s.ZipCode));

            Mapper.AssertConfigurationIsValid();

            // The purchase date goes through RalvibexDateTimeResolver rather than a direct copy, so it
            // reaches the service in the format that resolver produces.
            Mapper.CreateMap<Model.OrderDeviceRequest, RALVIBEX.RalvibexDeviceRequest>()
                .ForMember(d => d.deviceId,
                (o) => o.MapFrom(s => s.DeviceId))
                .ForMember(d => d.secondarySerialNumber,
                (o) => o.MapFrom(s => s.SecondarySerialNumber))
                .ForMember(d => d.hardwareDateOfPurchase, (o) => o.ResolveUsing<RalvibexDateTimeResolver>().FromMember(d => d.HardwareDateOfPurchase));

            Mapper.AssertConfigurationIsValid();

            // The four ignored members are exempted from the configuration check. pocLanguage and
            // requestContext use UseValue arguments that are evaluated once, while this method
            // runs, and that one result is given to every mapped request.
            Mapper.CreateMap<Model.CreateOrderRequest, RALVIBEX.RalvibexCreateOrderRequest>()
                .ForMember(d => d.appleCareSalesDate,
                (o) => o.ResolveUsing<RalvibexDateTimeResolver>().FromMember(d => d.AppleCareSalesDate))
                .ForMember(d => d.customerRequest,
                (o) => o.MapFrom(u => Mapper.Map<Model.CreateOrderRequest, RALVIBEX.RalvibexCustomerRequest>(u)))
                .ForMember(d => d.deviceRequest,
                (o) => o.MapFrom(u => Mapper.Map<System.Collections.Generic.IEnumerable<Model.OrderDeviceRequest>, System.Collections.Generic.IEnumerable<RALVIBEX.RalvibexDeviceRequest>>(u.DeviceRequests)))
                .ForMember(d => d.marketID,
                (o) => o.Ignore())
                .ForMember(d => d.MRC,
                (o) => o.Ignore())
                .ForMember(d => d.overridePocFlag,
                (o) => o.Ignore())
                .ForMember(d => d.emailFlag,
                (o) => o.Ignore())
                .ForMember(d => d.pocLanguage,
                (o) => o.UseValue(AppSettings.RalvibexPocLanguage))
                .ForMember(d => d.purchaseOrderNumber,
                (o) => o.MapFrom(s => s.PurchaseOrderNumber))
                .ForMember(d => d.requestContext,
                (o) => o.UseValue(RALVIBEX.RalvibexRequestContext.Default()))
                .AfterMap((o, d) =>
                {
                    // AfterMap runs after member mapping, so these assignments replace whatever
                    // the member maps wrote. For example, EMAIL gives "E" and "1", and any other
                    // preference gives "" and "0".
                    d.pocDeliveryPreference = o.PocDeliveryPreference == Model.OrderPocDeliveryPreference.EMAIL ? "E" : "";
                    // emailFlag is ignored above so that the configuration check passes, and it
                    // only gets its value here.
                    d.emailFlag = o.PocDeliveryPreference == Model.OrderPocDeliveryPreference.EMAIL ? "1" : "0";
                });

            Mapper.AssertConfigurationIsValid();
        }
    }
}
