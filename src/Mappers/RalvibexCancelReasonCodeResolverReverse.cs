/*
 * Reads a cancellation code string into a CancelOrderReason by comparing it against each known
 * code in turn and returning the first match.
 */
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using System;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Mappers
{
    /// <summary>
    /// Turns a two-digit cancellation code back into a CancelOrderReason, the inverse of
    /// RalvibexCancelReasonCodeResolver for "01" to "05".
    /// </summary>
    public class RalvibexCancelReasonCodeResolverReverse : AutoMapper.ValueResolver<string, CancelOrderReason>
    {
        /// <summary>
        /// The source must not be null, since Equals is called on it. The case-insensitive
        /// comparison changes nothing for these all-digit codes.
        /// </summary>
        protected override CancelOrderReason ResolveCore(string source)
        {
            // Every code that matches none of these, including "00" and an empty string, falls
            // through to DOAOrDeviceFailure, so it cannot be told apart from a real "01".
            if (source.Equals("01", StringComparison.CurrentCultureIgnoreCase)) return CancelOrderReason.DOAOrDeviceFailure;
            else if (source.Equals("02", StringComparison.CurrentCultureIgnoreCase)) return CancelOrderReason.CustomerRemorse;
            else if (source.Equals("03", StringComparison.CurrentCultureIgnoreCase)) return CancelOrderReason.DeviceUpgrade;
            else if (source.Equals("04", StringComparison.CurrentCultureIgnoreCase)) return CancelOrderReason.NonPaymentMRC;
            else if (source.Equals("05", StringComparison.CurrentCultureIgnoreCase)) return CancelOrderReason.OrderInputError;
            else return CancelOrderReason.DOAOrDeviceFailure;
        }
    }
}
