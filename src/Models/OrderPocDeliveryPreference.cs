namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    /// <summary>
    /// How the proof of coverage is delivered: EMAIL is sent as "E"; the other choice is
    /// sent as "H" by verify and as "" by create.
    /// </summary>
    public enum OrderPocDeliveryPreference
    {
        EMAIL = 0,
        HARDCOPY
    }
}
