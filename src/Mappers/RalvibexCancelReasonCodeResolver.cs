/*
 * Maps a CancelOrderReason to the two-digit code string for a cancellation, "01" to "05" for the
 * five named reasons.
 */
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    public class RalvibexCancelReasonCodeResolver : AutoMapper.ValueResolver<CancelOrderReason, string>
    {
        protected override string ResolveCore(CancelOrderReason source)
        {
            switch (source)
            {
                case CancelOrderReason.DOAOrDeviceFailure:
                    return "01";
                case CancelOrderReason.CustomerRemorse:
                    return "02";
                case CancelOrderReason.DeviceUpgrade:
                    return "03";
                case CancelOrderReason.NonPaymentMRC:
                    return "04";
                case CancelOrderReason.OrderInputError:
                    return "05";
                // Any other value, including an undefined number cast to the enum, becomes "00".
                // The reverse resolver reads "00" back as DOAOrDeviceFailure, not as the original
                // value.
                default:
                    return "00";
            }
        }
    }
}
