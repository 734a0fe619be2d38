/*
 * Runs every map registrar's InitializeMapper in turn, so all request, response and FPX maps are
 * registered before any Mapper.Map call relies on them. IMapper here is this project's one-method
 * interface from the Interfaces namespace, not AutoMapper's.
 */
using Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    /// <summary>
    /// Registers every map once, at application start.
    /// </summary>
    public static class MappersInit
    {
        public static void InitializeMappers()
        {
            // A registrar left out of this array never registers its maps, and mapping that pair
            // later finds no map.
            IMapper[] mappers =
            {
                new VerifyOrderRequestMapper(),
                new VerifyOrderResponseMapper(),
                new CreateOrderRequestMapper(),
                new CreateOrderResponseMapper(),
                new CancelOrderRequestMapper(),
                new CancelOrderResponseMapper(),
                new OrderLookupRequestMapper(),
                new OrderLookupResponseMapper(),
                new AppleDepOrderRequestMapper(),
                new AppleDepOrderResponseMapper(),
                new AppleDepCheckRequestMapper(),
                new AppleDepCheckResponseMapper(),
                new AppleDepBulkRequestMapper(),
                new AppleDepBulkResponseMapper(),
                new ARResponseMapper(),
                new AEResponseMapper()
            };
            foreach (IMapper mapper in mappers)
            {
                mapper.InitializeMapper();
            }
        }
    }
}
