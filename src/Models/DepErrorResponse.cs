/*
 * One error item of a DEP reply, used by DepCheckTrxStatusResponse.checkTransactionErrorResponse.
 * Its names are lower-camel as serialized.
 */
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class DepErrorResponse
    {
        [DataMember]
        public string errorMessage { get; set; }
        [DataMember]
        public string errorCode { get; set; }

    }
}
