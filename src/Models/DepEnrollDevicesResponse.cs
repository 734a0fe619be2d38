/*
 * A status code and message pair in the Models namespace, serialized with lower-camel element
 * names.
 */
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class DepEnrollDevicesResponse
    {
        [DataMember]
        public string statusCode { get; set; }
        [DataMember]
        public string statusMessage { get; set; }
    }
}
