namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    /// <summary>
    /// Why coverage is cancelled; sent as the codes "01" to "05".
    /// </summary>
    public enum CancelOrderReason
    {
        DOAOrDeviceFailure,
        CustomerRemorse,
        DeviceUpgrade,
        NonPaymentMRC,
        OrderInputError
    }
}
