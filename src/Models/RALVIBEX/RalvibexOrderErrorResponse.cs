/*
 * A single error code and message, used in the RALVIBEX response error lists.
 */
using System.Web;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX
{
    public class RalvibexOrderErrorResponse
    {
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
    }
}
