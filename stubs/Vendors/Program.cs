// Stand-in for the vendor servers that SvcHostRalvibex posts to: the AppleCare Connect order
// service, the device-enrolment service and the FPX gateway, on one port of this machine. It is
// not the vendors' software: it keeps what it is told in memory for the run and computes each
// answer from the request and that memory. Start: mono bin/Vendors.exe <port>
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.RALVIBEX;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Vendors
{
    /// <summary>
    /// One AppleCare order as the stand-in remembers it, by device.
    /// </summary>
    internal class Order
    {
        public RalvibexCreateOrderRequest Request;
        public RalvibexDeviceRequest Device;
        public RalvibexOrderConfirmation Confirmation;
        public string CreatedDate;
        public RalvibexCancelOrderRequest Cancellation;
    }

    internal static class Program
    {
        private static readonly Dictionary<string, Order> Orders = new Dictionary<string, Order>();
        private static readonly Dictionary<string, aDepBulkEnrollRequest> Enrolments = new Dictionary<string, aDepBulkEnrollRequest>();
        private static readonly Dictionary<string, DateTime> EnrolledOn = new Dictionary<string, DateTime>();
        private static readonly string Keys = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "keys");
        private static int sequence;

        private static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("Vendor stand-in listening on port " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                string reply;
                try
                {
                    reply = Answer(context.Request.Url.AbsolutePath.TrimEnd('/'), body);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    reply = null;
                }
                context.Response.StatusCode = reply == null ? 404 : 200;
                byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static string Answer(string path, string body)
        {
            switch (path)
            {
                case "/order-service/1.0/verify-order":
                    return Json(Verify(JsonConvert.DeserializeObject<RalvibexVerifyOrderRequest>(body)));
                case "/order-service/1.0/create-order":
                    return Json(Create(JsonConvert.DeserializeObject<RalvibexCreateOrderRequest>(body)));
                case "/order-service/1.0/get-order":
                    return Json(LookUp(JsonConvert.DeserializeObject<RalvibexOrderLookUpRequest>(body)));
                case "/order-service/1.0/cancel-order":
                    return Json(Cancel(JsonConvert.DeserializeObject<RalvibexCancelOrderRequest>(body)));
                case "/enroll-service/1.0/bulk-enroll-devices":
                    return Json(Enrol(JsonConvert.DeserializeObject<aDepBulkEnrollRequest>(body)));
                case "/enroll-service/1.0/check-transaction-status":
                    return Json(Check(JsonConvert.DeserializeObject<aDepCheckTrxStatusRequest>(body)));
                case "/enroll-service/1.0/show-order-details":
                    return Json(Show(JsonConvert.DeserializeObject<aDepShowOrderDetailsRequest>(body)));
                case "/FPXMain/RetrieveBankList":
                    return BankList(Form(body));
                case "/FPXMain/sellerNVPTxnStatus.jsp":
                    return Status(Form(body));
                default:
                    return null;
            }
        }

        private static string Json(object reply)
        {
            return JsonConvert.SerializeObject(reply);
        }

        private static string NewId(string prefix)
        {
            return prefix + DateTime.Now.ToString("yyMMdd") + (++sequence).ToString("D6");
        }

        private static List<RalvibexOrderErrorResponse> Error(string code, string message)
        {
            return new List<RalvibexOrderErrorResponse> { new RalvibexOrderErrorResponse { errorCode = code, errorMessage = message } };
        }

        /// <summary>
        /// The device echoed with the stand-in's own product and coverage data and the requested
        /// proof-of-coverage type, or a device error when it has no id.
        /// </summary>
        private static RalvibexDeviceEligibility Eligibility(RalvibexDeviceRequest device, string pocType)
        {
            if (string.IsNullOrEmpty(device.deviceId))
            {
                return new RalvibexDeviceEligibility { deviceErrorResponse = new List<RalvibexDeviceErrorResponse> { new RalvibexDeviceErrorResponse { errorCode = "DEV_ID_REQUIRED", errorMessage = "The device id is required." } } };
            }
            return new RalvibexDeviceEligibility
            {
                deviceId = device.deviceId,
                serialNumber = device.deviceId,
                secondarySerialNumber = device.secondarySerialNumber,
                deviceDateOfPurchase = device.hardwareDateOfPurchase,
                coverageDuration = "24",
                partNumber = "S" + Math.Abs(device.deviceId.GetHashCode() % 10000).ToString("D4") + "ZM/A",
                partDescription = "AppleCare+ plan (stand-in)",
                productDescription = "Device " + device.deviceId,
                productStatement = "Covered for 24 months from the sales date.",
                pocType = pocType,
                purchaseMode = "P",
                registeredDevice = "N",
                secondaryDisplay = "N"
            };
        }

        private static RalvibexVerifyOrderResponse Verify(RalvibexVerifyOrderRequest request)
        {
            RalvibexVerifyOrderResponse reply = new RalvibexVerifyOrderResponse { transactionId = NewId("VT") };
            if (string.IsNullOrEmpty(request.customerRequest?.customerFirstName) || string.IsNullOrEmpty(request.customerRequest?.customerLastName))
            {
                reply.orderErrorResponse = Error("CUST_NAME_REQUIRED", "The customer's first and last name are required.");
                reply.errorCode = "ORDER_ERROR";
                reply.errorMessage = "The order has errors.";
                return reply;
            }
            reply.orderDetailsResponses = (request.deviceRequest ?? new List<RalvibexDeviceRequest>()).Select(d => new RalvibexVerifyOrderDetailsResponse { deviceEligibility = Eligibility(d, request.pocDeliveryPreference) }).ToList();
            return reply;
        }

        /// <summary>
        /// As verify; each eligible device gets an order confirmation and is remembered.
        /// </summary>
        private static RalvibexCreateOrderResponse Create(RalvibexCreateOrderRequest request)
        {
            RalvibexCreateOrderResponse reply = new RalvibexCreateOrderResponse { transactionId = NewId("CT") };
            if (string.IsNullOrEmpty(request.customerRequest?.customerFirstName) || string.IsNullOrEmpty(request.customerRequest?.customerLastName))
            {
                reply.orderErrorResponse = Error("CUST_NAME_REQUIRED", "The customer's first and last name are required.");
                reply.errorCode = "ORDER_ERROR";
                reply.errorMessage = "The order has errors.";
                return reply;
            }
            reply.orderDetailsResponses = new List<RalvibexCreateOrderDetailsResponse>();
            foreach (RalvibexDeviceRequest device in request.deviceRequest ?? new List<RalvibexDeviceRequest>())
            {
                RalvibexDeviceEligibility eligibility = Eligibility(device, request.pocDeliveryPreference);
                RalvibexOrderConfirmation confirmation = null;
                if (eligibility.deviceErrorResponse == null)
                {
                    confirmation = new RalvibexOrderConfirmation
                    {
                        agreementNumber = NewId("AG"),
                        appleCareSalesDate = request.appleCareSalesDate,
                        purchaseOrderNumber = request.purchaseOrderNumber,
                        partNumber = eligibility.partNumber,
                        partType = "AC+",
                        pocType = request.pocDeliveryPreference,
                        purchaseMode = eligibility.purchaseMode,
                        coverageDurationStatement = eligibility.productStatement
                    };
                    Orders[device.deviceId] = new Order { Request = request, Device = device, Confirmation = confirmation, CreatedDate = DateTime.Now.ToString("MM/dd/yy", CultureInfo.InvariantCulture) };
                }
                reply.orderDetailsResponses.Add(new RalvibexCreateOrderDetailsResponse { deviceEligibility = eligibility, orderConfirmation = confirmation });
            }
            return reply;
        }

        private static Order Find(string deviceId)
        {
            Order order;
            return deviceId != null && Orders.TryGetValue(deviceId, out order) ? order : null;
        }

        private static RalvibexOrderLookupReponse LookUp(RalvibexOrderLookUpRequest request)
        {
            RalvibexOrderLookupReponse reply = new RalvibexOrderLookupReponse { transactionId = NewId("LT") };
            Order order = Find(request.deviceId);
            if (order == null
                || (!string.IsNullOrEmpty(request.purchaseOrderNumber) && request.purchaseOrderNumber != order.Confirmation.purchaseOrderNumber)
                || (!string.IsNullOrEmpty(request.customerEmailId) && request.customerEmailId != order.Request.customerRequest.customerEmailId))
            {
                reply.lookupErrorResponse = Error("ORDER_NOT_FOUND", "No order matches the device " + request.deviceId + ".");
                reply.errorCode = "LOOKUP_ERROR";
                reply.errorMessage = "The order was not found.";
                return reply;
            }
            reply.orderLookupResponse = new RalvibexOrderLookupDetail
            {
                agreementNumber = order.Confirmation.agreementNumber,
                appleCareSalesDate = order.Confirmation.appleCareSalesDate,
                appleCareStatus = order.Cancellation == null ? "ACTIVE" : "CANCELLED",
                orderStatus = order.Cancellation == null ? "COMPLETE" : "CANCELLED",
                coverageDuration = "24",
                createdDate = order.CreatedDate,
                creditDate = order.Cancellation?.cancellationDate,
                customerEmailId = order.Request.customerRequest.customerEmailId,
                dateOfPurchase = order.Device.hardwareDateOfPurchase,
                deviceId = order.Device.deviceId,
                serialNumber = order.Device.deviceId,
                partNumber = order.Confirmation.partNumber,
                partDescription = "AppleCare+ plan (stand-in)",
                purchaseOrderNumber = order.Confirmation.purchaseOrderNumber,
                shipTo = order.Request.requestContext?.shipTo,
                soldTo = order.Request.requestContext?.shipTo
            };
            return reply;
        }

        private static RalvibexCancelOrderResponse Cancel(RalvibexCancelOrderRequest request)
        {
            RalvibexCancelOrderResponse reply = new RalvibexCancelOrderResponse { transactionId = NewId("XT") };
            Order order = Find(request.deviceId);
            if (order == null || order.Cancellation != null)
            {
                reply.orderErrorResponse = Error("CANCEL_NOT_ALLOWED", order == null ? "No order for the device " + request.deviceId + "." : "The order is already cancelled.");
                return reply;
            }
            order.Cancellation = request;
            reply.cancelOrderResponse = new RalvibexCancelOrderDetailResponse
            {
                agreementNumber = order.Confirmation.agreementNumber,
                applecareSalesDate = order.Confirmation.appleCareSalesDate,
                cancellationDate = request.cancellationDate,
                cancellationReasonCode = request.cancelReasonCode,
                cancellationDesc = "Cancelled with reason " + request.cancelReasonCode,
                customerEmailId = order.Request.customerRequest.customerEmailId,
                deviceId = order.Device.deviceId,
                serialNumber = order.Device.deviceId,
                partNumber = order.Confirmation.partNumber,
                productDescription = "Device " + order.Device.deviceId,
                purchaseOrderNumber = order.Confirmation.purchaseOrderNumber
            };
            return reply;
        }

        private static List<aDepErrorResponse> DepError(string code, string message)
        {
            return new List<aDepErrorResponse> { new aDepErrorResponse { ErrorCode = code, ErrorMessage = message } };
        }

        private static aDepBulkEnrollResponse Enrol(aDepBulkEnrollRequest request)
        {
            aDepBulkEnrollResponse reply = new aDepBulkEnrollResponse { TransactionId = request.transactionId };
            if (request.orders == null || request.orders.Count == 0)
            {
                reply.EnrollDeviceErrorResponse = DepError("DEP-ERR-4001", "The request has no orders.");
                reply.ErrorCode = "DEP-ERR-4001";
                reply.ErrorMessage = "The request has no orders.";
                return reply;
            }
            reply.DeviceEnrollmentTransactionId = NewId("DE");
            Enrolments[reply.DeviceEnrollmentTransactionId] = request;
            EnrolledOn[reply.DeviceEnrollmentTransactionId] = DateTime.UtcNow;
            int devices = request.orders.SelectMany(o => o.deliveries ?? new List<aDepDeliveriesRequest>()).Sum(d => d.devices == null ? 0 : d.devices.Count);
            reply.EnrollDevicesResponse = new List<aDepEnrollDevicesResponse> { new aDepEnrollDevicesResponse { StatusCode = "SUCCESS", StatusMessage = request.orders.Count + " order(s), " + devices + " device(s) accepted." } };
            return reply;
        }

        /// <summary>
        /// A remembered order in the reply's shape, with its post statuses.
        /// </summary>
        private static aDepOrderDetails Posted(aDepOrderDetailsRequest order)
        {
            aDepOrderDetails details = JToken.FromObject(order).ToObject<aDepOrderDetails>();
            details.orderPostStatus = "COMPLETE";
            details.showOrderStatusCode = "COMPLETE";
            foreach (aDepDeliveries delivery in details.deliveries ?? new List<aDepDeliveries>())
            {
                delivery.deliveryPostStatus = "COMPLETE";
                foreach (aDepDevice device in delivery.devices ?? new List<aDepDevice>())
                {
                    device.devicePostStatus = "COMPLETE";
                }
            }
            return details;
        }

        private static aDepCheckTrxStatusResponse Check(aDepCheckTrxStatusRequest request)
        {
            aDepCheckTrxStatusResponse reply = new aDepCheckTrxStatusResponse { TransactionId = NewId("CK"), DeviceEnrollmentTransactionID = request.deviceEnrollmentTransactionId };
            aDepBulkEnrollRequest enrolment;
            if (request.deviceEnrollmentTransactionId == null || !Enrolments.TryGetValue(request.deviceEnrollmentTransactionId, out enrolment))
            {
                reply.CheckTransactionErrorResponse = DepError("DEP-ERR-4040", "Unknown transaction " + request.deviceEnrollmentTransactionId + ".");
                reply.StatusCode = "ERROR";
                return reply;
            }
            reply.Orders = enrolment.orders.Select(Posted).ToList();
            reply.StatusCode = "COMPLETE";
            reply.CompletedOn = EnrolledOn[request.deviceEnrollmentTransactionId];
            return reply;
        }

        private static aDepShowOrderDetailsResponse Show(aDepShowOrderDetailsRequest request)
        {
            aDepShowOrderDetailsResponse reply = new aDepShowOrderDetailsResponse { TransactionId = NewId("SO"), RespondedOn = DateTime.UtcNow };
            string[] numbers = (request.orderNumbers ?? "").Split(',').Select(n => n.Trim()).ToArray();
            List<aDepOrderDetails> orders = Enrolments.Values.SelectMany(e => e.orders).Where(o => numbers.Contains(o.orderNumber)).Select(Posted).ToList();
            if (orders.Count == 0)
            {
                reply.ShowOrderErrorResponse = DepError("DEP-ERR-4041", "No order " + request.orderNumbers + ".");
                reply.StatusCode = "ERROR";
                return reply;
            }
            reply.Orders = orders;
            reply.StatusCode = "SUCCESS";
            return reply;
        }

        private static NameValueCollection Form(string body)
        {
            NameValueCollection form = new NameValueCollection();
            foreach (string[] pair in body.Split('&').Select(p => p.Split(new[] { '=' }, 2)))
            {
                form[WebUtility.UrlDecode(pair[0])] = pair.Length > 1 ? WebUtility.UrlDecode(pair[1]) : "";
            }
            return form;
        }

        /// <summary>
        /// The values of the given keys joined by "|", the FPX checksum string.
        /// </summary>
        private static string CheckSumString(NameValueCollection form, params string[] keys)
        {
            return string.Join("|", keys.Select(k => form[k]));
        }

        private static bool VerifiesWithSellerKey(string checkSumString, string checkSum)
        {
            if (string.IsNullOrEmpty(checkSum) || checkSum.Length % 2 != 0)
            {
                return false;
            }
            byte[] signature = Enumerable.Range(0, checkSum.Length / 2).Select(i => Convert.ToByte(checkSum.Substring(i * 2, 2), 16)).ToArray();
            using (X509Certificate2 certificate = new X509Certificate2(Path.Combine(Keys, "seller.cer")))
            {
                return certificate.GetRSAPublicKey().VerifyData(Encoding.UTF8.GetBytes(checkSumString), signature, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
            }
        }

        /// <summary>
        /// The reply as form data, signed with the gateway's key over the given keys' values.
        /// </summary>
        private static string SignedReply(NameValueCollection reply, params string[] keys)
        {
            using (X509Certificate2 certificate = new X509Certificate2(Path.Combine(Keys, "gateway.pfx"), "", X509KeyStorageFlags.Exportable))
            {
                byte[] signature = certificate.GetRSAPrivateKey().SignData(Encoding.UTF8.GetBytes(CheckSumString(reply, keys)), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
                reply["fpx_checkSum"] = BitConverter.ToString(signature).Replace("-", "");
            }
            return string.Join("&", reply.AllKeys.Select(k => k + "=" + WebUtility.UrlEncode(reply[k])));
        }

        /// <summary>
        /// A BC reply with the stand-in's banks, or none when the enquiry's checksum fails.
        /// </summary>
        private static string BankList(NameValueCollection request)
        {
            bool valid = VerifiesWithSellerKey(CheckSumString(request, "fpx_msgToken", "fpx_msgType", "fpx_sellerExId", "fpx_version"), request["fpx_checkSum"]);
            NameValueCollection reply = new NameValueCollection
            {
                { "fpx_msgType", "BC" },
                { "fpx_bankList", valid ? "ABB0233~A,ABMB0212~A,AMBB0209~B,BCBB0235~A,MB2U0227~A,PBB0233~B" : "" },
                { "fpx_msgToken", request["fpx_msgToken"] },
                { "fpx_sellerExId", request["fpx_sellerExId"] }
            };
            return SignedReply(reply, "fpx_bankList", "fpx_msgToken", "fpx_msgType", "fpx_sellerExId");
        }

        /// <summary>
        /// An AC reply echoing the enquiry. It stands in for a payment service, so it answers
        /// unpaid: 99 (pending authorisation) when the checksum holds, declined when it does not.
        /// </summary>
        private static string Status(NameValueCollection request)
        {
            string[] requestKeys = { "fpx_buyerAccNo", "fpx_buyerBankBranch", "fpx_buyerBankId", "fpx_buyerEmail", "fpx_buyerIban", "fpx_buyerId", "fpx_buyerName", "fpx_makerName", "fpx_msgToken", "fpx_msgType", "fpx_productDesc", "fpx_sellerBankCode", "fpx_sellerExId", "fpx_sellerExOrderNo", "fpx_sellerId", "fpx_sellerOrderNo", "fpx_sellerTxnTime", "fpx_txnAmount", "fpx_txnCurrency", "fpx_version" };
            string[] replyKeys = { "fpx_buyerBankBranch", "fpx_buyerBankId", "fpx_buyerIban", "fpx_buyerId", "fpx_buyerName", "fpx_creditAuthCode", "fpx_creditAuthNo", "fpx_debitAuthCode", "fpx_debitAuthNo", "fpx_fpxTxnId", "fpx_fpxTxnTime", "fpx_makerName", "fpx_msgToken", "fpx_msgType", "fpx_sellerExId", "fpx_sellerExOrderNo", "fpx_sellerId", "fpx_sellerOrderNo", "fpx_sellerTxnTime", "fpx_txnAmount", "fpx_txnCurrency" };
            bool valid = VerifiesWithSellerKey(CheckSumString(request, requestKeys), request["fpx_checkSum"]);
            NameValueCollection reply = new NameValueCollection();
            foreach (string key in replyKeys)
            {
                reply[key] = request[key] ?? "";
            }
            reply["fpx_msgType"] = "AC";
            reply["fpx_fpxTxnId"] = DateTime.Now.ToString("yyMMddHHmmss") + (++sequence).ToString("D4");
            reply["fpx_fpxTxnTime"] = DateTime.Now.ToString("yyyyMMddHHmmss");
            reply["fpx_debitAuthCode"] = valid ? "99" : "51";
            return SignedReply(reply, replyKeys);
        }
    }
}
