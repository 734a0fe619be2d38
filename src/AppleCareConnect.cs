/*
 * Implements the IAppleCareConnect operations as relays with no logic of their own. Each operation
 * maps the incoming contract object to its Ralvibex or a-prefixed transport type with the static
 * AutoMapper.Mapper. It then hands that object, with a URL from AppSettings, to a new
 * AppleHttpRequest and maps the reply back to the contract type. A null reply becomes a
 * FaultException for the caller. The three DEP operations call GetPostResponseDEP instead of
 * GetPostResponse, and once a reply arrives they also write the sent request and the mapped
 * response as JSON files under AppSettings.DepJsonPath. Because Mapper is static, its maps must be
 * configured before any operation runs; Global runs MappersInit.InitializeMappers at application
 * start.
 */
using System;
using System.ServiceModel;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;
using Newtonsoft.Json;
using RalvibexCancelOrderRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX.RalvibexCancelOrderRequest;
using RalvibexCancelOrderResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX.RalvibexCancelOrderResponse;
using RalvibexCreateOrderRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX.RalvibexCreateOrderRequest;
using RalvibexCreateOrderResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX.RalvibexCreateOrderResponse;
using RalvibexOrderLookupReponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX.RalvibexOrderLookupReponse;
using RalvibexOrderLookUpRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX.RalvibexOrderLookUpRequest;
using RalvibexVerifyOrderRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX.RalvibexVerifyOrderRequest;
using RalvibexVerifyOrderResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX.RalvibexVerifyOrderResponse;
using aDepBulkEnrollRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP.aDepBulkEnrollRequest;
using aDepBulkEnrollResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP.aDepBulkEnrollResponse;
using aDepCheckTrxStatusRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP.aDepCheckTrxStatusRequest;
using aDepCheckTrxStatusResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP.aDepCheckTrxStatusResponse;
using aDepShowOrderDetailsRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP.aDepShowOrderDetailsRequest;
using aDepShowOrderDetailsResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP.aDepShowOrderDetailsResponse;
using CancelOrderRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.CancelOrderRequest;
using CancelOrderResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.CancelOrderResponse;
using CreateOrderRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.CreateOrderRequest;
using CreateOrderResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.CreateOrderResponse;
using DepBulkEnrollRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP.DepBulkEnrollRequest;
using DepBulkEnrollResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP.DepBulkEnrollResponse;
using DepCheckTrxStatusRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP.DepCheckTrxStatusRequest;
using DepCheckTrxStatusResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP.DepCheckTrxStatusResponse;
using DepShowOrderDetailsRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP.DepShowOrderDetailsRequest;
using DepShowOrderDetailsResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP.DepShowOrderDetailsResponse;
using OrderLookUpRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.OrderLookUpRequest;
using OrderLookupResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.OrderLookupResponse;
using VerifyOrderRequest = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.VerifyOrderRequest;
using VerifyOrderResponse = Alberex.Ralnono.ServicesHost.RALVIBEX.Models.VerifyOrderResponse;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX
{
    /// <summary>
    /// Holds no fields, and each call creates its own AppleHttpRequest, so no state carries over
    /// from one operation to the next within this class.
    /// </summary>
    public class AppleCareConnect : IAppleCareConnect
    {
        public VerifyOrderResponse VerifyOrder(VerifyOrderRequest request)
        {
            // AutoMapper builds the transport object here, so a missing map for this type pair
            // throws before any network call is made.
            RalvibexVerifyOrderRequest Trequest = AutoMapper.Mapper.Map<VerifyOrderRequest, RalvibexVerifyOrderRequest>(request);
            AppleHttpRequest httpRequest = new AppleHttpRequest();
            RalvibexVerifyOrderResponse response = httpRequest.GetPostResponse<RalvibexVerifyOrderRequest, RalvibexVerifyOrderResponse>(AppSettings.RalvibexVerifyOrderUrl, Trequest);
            // Only a null reply is turned into a fault. Errors carried inside a non-null reply,
            // such as OrderErrors, reach the caller inside the mapped response like any other
            // result.
            if (response == null)
            {
                // FaultException carries this text back to the WCF client as a SOAP fault rather
                // than as a generic service error.
                throw new FaultException("No Response From Apple");
            }

            return AutoMapper.Mapper.Map<RalvibexVerifyOrderResponse, VerifyOrderResponse>(response);
        }

        /// <summary>
        /// Same relay as VerifyOrder, sent to RalvibexCreateOrderUrl. The request contract has the
        /// same members as VerifyOrderRequest, so only the URL and the transport types differ.
        /// </summary>
        public CreateOrderResponse CreateOrder(CreateOrderRequest request)
        {
            RalvibexCreateOrderRequest Trequest = AutoMapper.Mapper.Map<CreateOrderRequest, RalvibexCreateOrderRequest>(request);
            AppleHttpRequest httpRequest = new AppleHttpRequest();
            RalvibexCreateOrderResponse response = httpRequest.GetPostResponse<RalvibexCreateOrderRequest, RalvibexCreateOrderResponse>(AppSettings.RalvibexCreateOrderUrl, Trequest);
            if (response == null)
            {
                throw new FaultException("No Response From Apple");
            }
            return AutoMapper.Mapper.Map<RalvibexCreateOrderResponse, CreateOrderResponse>(response);

        }
        /// <summary>
        /// Same relay pattern, sent to RalvibexCancelOrderUrl. Like the other non-DEP operations,
        /// it writes nothing to disk.
        /// </summary>
        public CancelOrderResponse CancelOrder(CancelOrderRequest request)
        {
            RalvibexCancelOrderRequest Trequest = AutoMapper.Mapper.Map<CancelOrderRequest, RalvibexCancelOrderRequest>(request);
            AppleHttpRequest httpRequest = new AppleHttpRequest();
            RalvibexCancelOrderResponse response = httpRequest.GetPostResponse<RalvibexCancelOrderRequest, RalvibexCancelOrderResponse>(AppSettings.RalvibexCancelOrderUrl, Trequest);
            if (response == null)
            {
                throw new FaultException("No Response From Apple");
            }
            return AutoMapper.Mapper.Map<RalvibexCancelOrderResponse, CancelOrderResponse>(response);
        }
        /// <summary>
        /// Same relay, sent to RalvibexLookUpOrderUrl. The transport reply type is
        /// RalvibexOrderLookupReponse, spelled as it stands.
        /// </summary>
        public OrderLookupResponse LookUpOrder(OrderLookUpRequest request)
        {
            RalvibexOrderLookUpRequest Trequest = AutoMapper.Mapper.Map<OrderLookUpRequest, RalvibexOrderLookUpRequest>(request);
            AppleHttpRequest httpRequest = new AppleHttpRequest();
            RalvibexOrderLookupReponse response = httpRequest.GetPostResponse<RalvibexOrderLookUpRequest, RalvibexOrderLookupReponse>(AppSettings.RalvibexLookUpOrderUrl, Trequest);
            if (response == null)
            {
                throw new FaultException("No Response From Apple");
            }
            return AutoMapper.Mapper.Map<RalvibexOrderLookupReponse, OrderLookupResponse>(response);
        }
        /// <summary>
        /// Sends the mapped request through GetPostResponseDEP, then logs the request and the
        /// mapped response to files in the depOrder folder before returning.
        /// </summary>
        public DepShowOrderDetailsResponse DepOrderDetails(DepShowOrderDetailsRequest request)
        {
            aDepShowOrderDetailsRequest Trequest = AutoMapper.Mapper.Map<DepShowOrderDetailsRequest, aDepShowOrderDetailsRequest>(request);
            AppleHttpRequest httpRequest = new AppleHttpRequest();
            aDepShowOrderDetailsResponse response = httpRequest.GetPostResponseDEP<aDepShowOrderDetailsRequest, aDepShowOrderDetailsResponse>(AppSettings.DepOrderDetailsUrl, Trequest);
            if (response == null)
            {
                throw new FaultException("No Response From Apple");
            }
            // One local-time stamp of date, time and milliseconds is taken once and used in both
            // file names, so a call's request and response files share a prefix and sort together.
            string dateNow = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");
            // No separator is added after DepJsonPath, so that setting must end in a backslash.
            // The depOrder folder must already exist, since File.WriteAllText does not create
            // folders and throws DirectoryNotFoundException. The names get no extension, and each
            // id passes through FileNamePart so characters such as ':' cannot break the path.
            string jsonPath = AppSettings.DepJsonPath + "depOrder\\JSON_" + dateNow + "_showOrderDetailsRequest_" + FileNamePart(Trequest.depResellerId) + "_" + FileNamePart(Trequest.orderNumbers);
            // The file records the transport object that was actually sent, not the incoming
            // contract request.
            string jsonData = JsonConvert.SerializeObject(Trequest);
            // WriteAllText overwrites any file of the same name. An IO failure here escapes the
            // method after the remote call has already returned.
            System.IO.File.WriteAllText(jsonPath, jsonData);
            // The response file holds the contract-shaped mapping that the caller receives, not
            // the raw transport reply.
            DepShowOrderDetailsResponse fResponse = AutoMapper.Mapper.Map<aDepShowOrderDetailsResponse, DepShowOrderDetailsResponse>(response);
            jsonPath = AppSettings.DepJsonPath + "depOrder\\JSON_" + dateNow + "_showOrderDetailsResponse_" + FileNamePart(Trequest.depResellerId) + "_" + FileNamePart(Trequest.orderNumbers);
            jsonData = JsonConvert.SerializeObject(fResponse);
            System.IO.File.WriteAllText(jsonPath, jsonData);
            // The return value comes from a second Map call on the same reply rather than from
            // fResponse, so the caller gets a separate object with the same mapped content as the
            // file.
            return AutoMapper.Mapper.Map<aDepShowOrderDetailsResponse, DepShowOrderDetailsResponse>(response);

        }
        /// <summary>
        /// Same flow as DepOrderDetails, sent to DepCheckTrxUrl. It logs under depCheck and names
        /// the files by deviceEnrollmentTransactionId alone.
        /// </summary>
        public DepCheckTrxStatusResponse DepCheckTransaction(DepCheckTrxStatusRequest request)
        {
            aDepCheckTrxStatusRequest Trequest = AutoMapper.Mapper.Map<DepCheckTrxStatusRequest, aDepCheckTrxStatusRequest>(request);
            AppleHttpRequest httpRequest = new AppleHttpRequest();
            aDepCheckTrxStatusResponse response = httpRequest.GetPostResponseDEP<aDepCheckTrxStatusRequest, aDepCheckTrxStatusResponse>(AppSettings.DepCheckTrxUrl, Trequest);
            if (response == null)
            {
                throw new FaultException("No Response From Apple");
            }
            // The millisecond stamp of DepOrderDetails; unlike there, no separator after "JSON".
            string dateNow = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");
            // The name is 'JSON', the stamp, '_checkTransactionStatusRequest_' and the sanitized
            // id. A null id leaves an empty last segment, because Convert.ToString of null yields
            // an empty string.
            string jsonPath = AppSettings.DepJsonPath + "depCheck\\JSON" + dateNow + "_checkTransactionStatusRequest_" + FileNamePart(Trequest.deviceEnrollmentTransactionId);
            string jsonData = JsonConvert.SerializeObject(Trequest);
            System.IO.File.WriteAllText(jsonPath, jsonData);
            // The mapped contract response is what goes into the response file, matching what the
            // caller receives.
            DepCheckTrxStatusResponse fResponse = AutoMapper.Mapper.Map<aDepCheckTrxStatusResponse, DepCheckTrxStatusResponse>(response);
            jsonPath = AppSettings.DepJsonPath + "depCheck\\JSON" + dateNow + "_checkTransactionStatusResponse_" + FileNamePart(Trequest.deviceEnrollmentTransactionId);
            jsonData = JsonConvert.SerializeObject(fResponse);
            System.IO.File.WriteAllText(jsonPath, jsonData);
            // As in DepOrderDetails, the returned object is a fresh mapping, separate from the one
            // written to disk.
            return AutoMapper.Mapper.Map<aDepCheckTrxStatusResponse, DepCheckTrxStatusResponse>(response);
        }
        /// <summary>
        /// Bulk enrollment. The files are named by transaction id and, like the transaction check,
        /// use the millisecond stamp.
        /// </summary>
        public DepBulkEnrollResponse DepBulkEnrollDevices(DepBulkEnrollRequest request)
        {
            // The mapped request goes to DepBulkEnrollUrl through GetPostResponseDEP. Its log
            // files land in the depBulk folder.
            aDepBulkEnrollRequest Trequest = AutoMapper.Mapper.Map<DepBulkEnrollRequest, aDepBulkEnrollRequest>(request);
            AppleHttpRequest httpRequest = new AppleHttpRequest();
            aDepBulkEnrollResponse response = httpRequest.GetPostResponseDEP<aDepBulkEnrollRequest, aDepBulkEnrollResponse>(AppSettings.DepBulkEnrollUrl, Trequest);
            if (response == null)
            {
                throw new FaultException("No Response From Apple");
            }
            // The stamp is taken after the reply has arrived, so it marks when the exchange was
            // logged, not when the call began.
            string dateNow = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");
            // The path is DepJsonPath, then 'depBulk\\JSON', the stamp,
            // '_bulkEnrollDevicesRequest_' and the id. On Windows an id such as 'T:1/2' is written
            // as 'T_1_2'.
            string jsonPath = AppSettings.DepJsonPath + "depBulk\\JSON" + dateNow + "_bulkEnrollDevicesRequest_" + FileNamePart(Trequest.transactionId);
            string jsonData = JsonConvert.SerializeObject(Trequest);
            System.IO.File.WriteAllText(jsonPath, jsonData);
            DepBulkEnrollResponse fResponse = AutoMapper.Mapper.Map<aDepBulkEnrollResponse, DepBulkEnrollResponse>(response);
            jsonPath = AppSettings.DepJsonPath + "depBulk\\JSON" + dateNow + "_bulkEnrollDevicesResponse_" + FileNamePart(Trequest.transactionId);
            jsonData = JsonConvert.SerializeObject(fResponse);
            // If this second write fails, the request file stays on disk without its response
            // file.
            System.IO.File.WriteAllText(jsonPath, jsonData);
            return AutoMapper.Mapper.Map<aDepBulkEnrollResponse, DepBulkEnrollResponse>(response);
        }

        /// <summary>
        /// Turns any value into a fragment safe for a file name. Convert.ToString gives its text,
        /// or an empty string for null. Each character found in Path.GetInvalidFileNameChars is
        /// replaced by '_', so the length never changes; on Windows 'PO&lt;7&gt;' becomes 'PO_7_'.
        /// The backslash separators in the paths are added by the callers.
        /// </summary>
        private static string FileNamePart(object value)
        {
            char[] chars = Convert.ToString(value).ToCharArray();
            char[] invalid = System.IO.Path.GetInvalidFileNameChars();
            for (int i = 0; i < chars.Length; i++)
            {
                if (Array.IndexOf(invalid, chars[i]) >= 0)
                {
                    chars[i] = '_';
                }
            }
            return new string(chars);
        }
    }
}
