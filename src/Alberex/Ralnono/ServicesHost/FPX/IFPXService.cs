using System.ServiceModel;
using Alberex.Ralnono.ServicesHost.FPX.Models;

namespace Alberex.Ralnono.ServicesHost.FPX
{
    /// <summary>
    /// SOAP contract of the FPX payment gateway calls.
    /// </summary>
    [ServiceContract]
    public interface IFPXService
    {
        [OperationContract]
        BEResponse GetBankList(BERequest fpxRequest);

        [OperationContract]
        ARResponse ConstructARCheckSum(ARRequest fpxRequest);

        [OperationContract]
        AEResponse SendAERequest(AERequest fpxRequest);
    }
}
