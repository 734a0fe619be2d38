/*
 * Three public string fields marked as data members. DataContractSerializer reads and writes these
 * fields directly, since the class has no properties.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP
{
    [DataContract]
    public class DepEnrollDevicesRequest
    {
        [DataMember]
        public string transactionId;
        [DataMember]
        public string serialNumber;
        [DataMember]
        public string num;
    }
}
