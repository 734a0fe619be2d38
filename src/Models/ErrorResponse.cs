/*
 * A code and message pair. Every order-level and device-level error list of the non-DEP responses
 * uses this type.
 */
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models
{
    [DataContract]
    public class ErrorResponse
    {
        #region Properties

        [DataMember] public string ErrorCode { get; set; }

        [DataMember] public string ErrorMessage { get; set; }

        #endregion Properties
    }
}
