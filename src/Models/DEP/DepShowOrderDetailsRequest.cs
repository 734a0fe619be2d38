using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP
{
    /// <summary>
    /// Order-details query. orderNumbers is a single string, and it also forms part of the saved
    /// file names.
    /// </summary>
    [DataContract]
    public class DepShowOrderDetailsRequest
    {
        [DataMember]
        public string transactionId;
        [DataMember]
        public string resellerId;
        [DataMember]
        public string orderNumbers;
    }
}
