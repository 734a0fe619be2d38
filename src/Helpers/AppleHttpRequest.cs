using System;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using NLog;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers
{
    /// <summary>
    /// Posts a vendor model as JSON and reads the reply into the vendor's reply model.
    /// </summary>
    public class AppleHttpRequest
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Returns null, after logging, when the post fails or yields no readable reply.
        /// </summary>
        public TResponse GetPostResponse<TRequest, TResponse>(string url, TRequest request) where TResponse : class
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    return JsonConvert.DeserializeObject<TResponse>(client.UploadString(url, JsonConvert.SerializeObject(request)));
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex, "AppleHttpRequest: no response from " + url);
                return null;
            }
        }

        /// <summary>
        /// The enrolment calls post the same way.
        /// </summary>
        public TResponse GetPostResponseDEP<TRequest, TResponse>(string url, TRequest request) where TResponse : class
        {
            return GetPostResponse<TRequest, TResponse>(url, request);
        }
    }
}
