using System.Net;

namespace Alberex.Ralnono.ServicesHost.FPX.Business
{
    /// <summary>
    /// Posts FPX form data to the gateway.
    /// </summary>
    public class FPXHttpClient
    {
        /// <summary>
        /// Returns the body of the gateway's reply.
        /// </summary>
        public string GetPostResponse(string url, string postingData)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return client.UploadString(url, postingData);
            }
        }
    }
}
