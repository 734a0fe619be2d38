namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    /// <summary>
    /// How the proof of coverage is delivered: EMAIL is sent as "E", the other choice as "H".
    /// </summary>
    public enum OrderPocDeliveryPreference
    {
        EMAIL = 0,
        HARDCOPY
    }
}
