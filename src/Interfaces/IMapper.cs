namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Interfaces
{
    /// <summary>
    /// Registers one group of AutoMapper maps.
    /// </summary>
    public interface IMapper
    {
        void InitializeMapper();
    }
}
