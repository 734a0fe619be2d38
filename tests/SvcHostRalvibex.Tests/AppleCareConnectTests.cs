/*
 * Tests that AppleCareConnect turns each caller request into the JSON body it posts to the vendor
 * and maps the vendor's reply back into response objects. Each test sets the shared VendorFake's
 * canned Reply, calls one service method, then reads the fake's recorded path and body. The order
 * tests also check settings the service adds itself, such as the purchase order override, ship-to
 * and time zone. The enrollment tests also check that a request file and a reply file are written
 * under a dep folder. Two further cases cover an empty reply and single objects where the reply
 * should hold arrays.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Alberex.Ralnono.ServicesHost.RALVIBEX;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SvcHostRalvibex.Tests
{
    /// <summary>
    /// The Host collection shares one VendorFake across these tests and runs them one after
    /// another, so each test's Reply and recorded post do not overlap with another test's.
    /// </summary>
    [Collection("Host")]
    public class AppleCareConnectTests
    {
        /// <summary>
        /// Shared fake endpoint: Reply is what it returns next, and PostedPath and Posted hold the
        /// request it last received.
        /// </summary>
        private readonly VendorFake vendor;
        /// <summary>
        /// xUnit builds a new test-class instance for each test, so every test gets its own
        /// AppleCareConnect.
        /// </summary>
        private readonly AppleCareConnect service = new AppleCareConnect();

        public AppleCareConnectTests(VendorFake vendor)
        {
            this.vendor = vendor;
        }

        /// <summary>
        /// Checks the endpoint path of the last post and returns its JSON body. Because the fake
        /// keeps only one recorded post, call this right after each service call.
        /// </summary>
        private JObject Posted(string path)
        {
            Assert.Equal(path, vendor.PostedPath);
            return JObject.Parse(vendor.Posted);
        }

        /// <summary>
        /// One device whose purchase date, 2 January 2024, should be posted as "01/02/24" in
        /// month/day/two-digit-year form.
        /// </summary>
        private static List<OrderDeviceRequest> Devices()
        {
            return new List<OrderDeviceRequest> { new OrderDeviceRequest { DeviceId = "DX1", SecondarySerialNumber = "S2", HardwareDateOfPurchase = new DateTime(2024, 1, 2) } };
        }

        /// <summary>
        /// The caller's purchase order is "PO-CALLER". The verify test expects the service to
        /// replace it, while the create test expects it kept.
        /// </summary>
        private static VerifyOrderRequest Verify(OrderPocDeliveryPreference preference)
        {
            return new VerifyOrderRequest { AppleCareSalesDate = new DateTime(2024, 3, 5), PocDeliveryPreference = preference, DeviceRequests = Devices(), PurchaseOrderNumber = "PO-CALLER", CustomerFirstName = "Ana", CustomerLastName = "Lim", City = "Ipoh" };
        }

        /// <summary>
        /// Same data as Verify, so the verify and create mappings can be compared field for field.
        /// </summary>
        private static CreateOrderRequest Create(OrderPocDeliveryPreference preference)
        {
            return new CreateOrderRequest { AppleCareSalesDate = new DateTime(2024, 3, 5), PocDeliveryPreference = preference, DeviceRequests = Devices(), PurchaseOrderNumber = "PO-CALLER", CustomerFirstName = "Ana", CustomerLastName = "Lim", City = "Ipoh" };
        }

        /// <summary>
        /// Lists the saved files in dep/&lt;folder&gt; whose names end in "_" plus the key. Each
        /// enrollment test uses its own reseller and transaction values, so the expected count of
        /// two stays exact.
        /// </summary>
        private static string[] Files(string folder, string transaction)
        {
            return Directory.GetFiles(Path.Combine("dep", folder)).Where(f => f.EndsWith("_" + transaction)).ToArray();
        }

        [Fact]
        public void VerifyOrderPostsTheMappedOrderAndMapsTheReplyBack()
        {
            // The verify reply uses the plural key "orderDetailsResponses", while the create tests
            // use "orderDetailsResponse". It carries errors at device, order and top level.
            vendor.Reply = "{\"orderDetailsResponses\":[{\"deviceEligibility\":{\"deviceId\":\"DX1\",\"deviceDateOfPurchase\":\"01/02/24\",\"coverageDuration\":\"24\",\"deviceErrorResponse\":[{\"errorCode\":\"D1\",\"errorMessage\":\"device\"}]}}],"
                + "\"orderErrorResponse\":[{\"errorCode\":\"O1\",\"errorMessage\":\"order\"}],\"errorCode\":\"E9\",\"errorMessage\":\"top\",\"transactionId\":\"T1\"}";

            CultureInfo culture = CultureInfo.CurrentCulture;
            // Under de-DE, a '/' in a culture-sensitive date format would print as '.', so the
            // expected "03/05/24" shows the service formats dates the same way whatever the thread
            // culture is.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            VerifyOrderResponse response;
            try
            {
                response = service.VerifyOrder(Verify(OrderPocDeliveryPreference.EMAIL));
            }
            finally
            {
                // The culture is restored in finally so a failing call cannot leave de-DE in place
                // for later tests in the collection.
                CultureInfo.CurrentCulture = culture;
            }

            JObject posted = Posted("/order-service/1.0/verify-order/");
            // 5 March 2024 in month/day/two-digit-year form.
            Assert.Equal("03/05/24", (string)posted["appleCareSalesDate"]);
            // "PO-SETTING" does not come from the request, so verify-order posts a configured
            // purchase order number instead of the caller's.
            Assert.Equal("PO-SETTING", (string)posted["purchaseOrderNumber"]);
            Assert.Equal("ENG", (string)posted["pocLanguage"]);
            Assert.Equal("E", (string)posted["pocDeliveryPreference"]);
            Assert.Equal("1", (string)posted["emailFlag"]);
            // The ship-to and time zone in requestContext come from the service, not the request.
            // Order calls use ship-to "0000111", and the enrollment tests expect "0000222".
            Assert.Equal("0000111", (string)posted["requestContext"]["shipTo"]);
            Assert.Equal("420", (string)posted["requestContext"]["timeZone"]);
            Assert.Equal("Ana", (string)posted["customerRequest"]["customerFirstName"]);
            Assert.Equal("Ipoh", (string)posted["customerRequest"]["city"]);
            Assert.Equal("01/02/24", (string)posted["deviceRequest"][0]["hardwareDateOfPurchase"]);
            Assert.Equal("S2", (string)posted["deviceRequest"][0]["secondarySerialNumber"]);
            Assert.Equal("T1", response.TransactionId);
            DeviceOrderDetail device = Assert.Single(response.DeviceOrderDetails);
            Assert.Equal("DX1", device.DeviceId);
            // The reply date "01/02/24" is read back as month/day/year, giving 2 January 2024.
            Assert.Equal(new DateTime(2024, 1, 2), device.DeviceDateOfPurchase);
            Assert.Equal("D1", Assert.Single(device.DeviceErrors).ErrorCode);
            // Order-level errors come first and the top-level errorCode is appended after them, so
            // O1 then E9.
            Assert.Equal(new[] { "O1", "E9" }, response.OrderErrors.Select(e => e.ErrorCode));
        }

        [Fact]
        public void CreateOrderPostsTheCallersPurchaseOrderAndReadsTheOrderDetails()
        {
            // The create reply carries order confirmation data, including a sales date in the same
            // short form that requests use.
            vendor.Reply = "{\"orderDetailsResponse\":[{\"deviceEligibility\":{\"deviceId\":\"DX1\"},\"orderConfirmation\":{\"agreementNumber\":\"AG1\",\"appleCareSalesDate\":\"03/05/24\",\"purchaseOrderNumber\":\"PO-CALLER\"}}],"
                + "\"errorCode\":\"E9\",\"errorMessage\":\"top\",\"transactionId\":\"T2\"}";

            CreateOrderResponse response = service.CreateOrder(Create(OrderPocDeliveryPreference.EMAIL));

            JObject posted = Posted("/order-service/1.0/create-order/");
            // Unlike verify, create-order posts the caller's own purchase order number.
            Assert.Equal("PO-CALLER", (string)posted["purchaseOrderNumber"]);
            Assert.Equal("03/05/24", (string)posted["appleCareSalesDate"]);
            Assert.Equal("E", (string)posted["pocDeliveryPreference"]);
            Assert.Equal("1", (string)posted["emailFlag"]);
            Assert.Equal("DX1", (string)posted["deviceRequest"][0]["deviceId"]);
            Assert.Equal("T2", response.TransactionId);
            OrderDetail detail = Assert.Single(response.OrderDetails);
            Assert.Equal("DX1", detail.DeviceDetail.DeviceId);
            Assert.Equal("AG1", detail.OrderConfirmation.AgreementNumber);
            // The confirmation's "03/05/24" is parsed back to 5 March 2024.
            Assert.Equal(new DateTime(2024, 3, 5), detail.OrderConfirmation.AppleCareSalesDate);
            Assert.Equal("PO-CALLER", detail.OrderConfirmation.PurchaseOrderNumber);
            // With no order-level error list in this reply, the top-level E9 is the only order
            // error.
            Assert.Equal("E9", Assert.Single(response.OrderErrors).ErrorCode);
        }

        [Fact]
        public void CancelOrderPostsTheReasonCodeAndMapsTheCancellationBack()
        {
            // The reply's reason code "03" differs from the "02" that is posted, so it tests
            // reading codes back separately from writing them.
            vendor.Reply = "{\"cancelOrderResponse\":{\"agreementNumber\":\"AG1\",\"applecareSalesDate\":\"01/02/24\",\"cancellationDate\":\"03/05/24\",\"cancellationReasonCode\":\"03\",\"deviceId\":\"DX1\"},"
                + "\"errorCode\":\"E9\",\"transactionId\":\"T3\"}";

            CancelOrderResponse response = service.CancelOrder(new CancelOrderRequest { DeviceId = "DX1", PurchaseOrderNumber = "PO-CALLER", CancellationDate = new DateTime(2024, 3, 5), CancellationReason = CancelOrderReason.CustomerRemorse });

            JObject posted = Posted("/order-service/1.0/cancel-order/");
            // CancelOrderReason.CustomerRemorse is sent as the code "02".
            Assert.Equal("02", (string)posted["cancelReasonCode"]);
            Assert.Equal("03/05/24", (string)posted["cancellationDate"]);
            Assert.Equal("DX1", (string)posted["deviceId"]);
            Assert.Equal("PO-CALLER", (string)posted["purchaseOrderNumber"]);
            // Cancel puts langCode "en" in requestContext, while verify posts pocLanguage "ENG" at
            // the top level.
            Assert.Equal("en", (string)posted["requestContext"]["langCode"]);
            Assert.Equal("T3", response.TransactionId);
            Assert.Equal("AG1", response.OrderDetail.AgreementNumber);
            // The reply code "03" maps back to CancelOrderReason.DeviceUpgrade.
            Assert.Equal(CancelOrderReason.DeviceUpgrade, response.OrderDetail.CancellationReason);
            Assert.Equal(new DateTime(2024, 1, 2), response.OrderDetail.AppleCareSalesDate);
            Assert.Equal(new DateTime(2024, 3, 5), response.OrderDetail.CancellationDate);
            Assert.Equal("E9", Assert.Single(response.OrderErrors).ErrorCode);
        }

        [Fact]
        public void LookUpOrderPostsTheDeviceAndMapsTheOrderBack()
        {
            // The lookup reply names its error list "lookupErrorResponse", and carries two dates
            // in month/day/year form.
            vendor.Reply = "{\"orderLookupResponse\":{\"agreementNumber\":\"AG1\",\"appleCareSalesDate\":\"03/05/24\",\"createdDate\":\"03/06/24\",\"orderStatus\":\"ACTIVE\",\"oldDeviceID\":\"OLD1\"},"
                + "\"lookupErrorResponse\":[{\"errorCode\":\"L1\"}],\"errorCode\":\"E9\",\"transactionId\":\"T4\"}";

            OrderLookupResponse response = service.LookUpOrder(new OrderLookUpRequest { DeviceId = "DX1", CustomerEmailId = "ana@example.com" });

            JObject posted = Posted("/order-service/1.0/get-order/");
            Assert.Equal("DX1", (string)posted["deviceId"]);
            Assert.Equal("ana@example.com", (string)posted["customerEmailId"]);
            Assert.Equal("0000111", (string)posted["requestContext"]["shipTo"]);
            Assert.Equal("T4", response.TransactionId);
            Assert.Equal("AG1", response.OrderDetail.AgreementNumber);
            Assert.Equal("ACTIVE", response.OrderDetail.OrderStatus);
            Assert.Equal("OLD1", response.OrderDetail.OldDeviceID);
            // The response property is named appleCareSalesDate in lower camel case on this model.
            Assert.Equal(new DateTime(2024, 3, 5), response.OrderDetail.appleCareSalesDate);
            Assert.Equal(new DateTime(2024, 3, 6), response.OrderDetail.CreatedDate);
            // Lookup errors come first and the top-level E9 is appended, matching verify's order.
            Assert.Equal(new[] { "L1", "E9" }, response.OrderErrors.Select(e => e.ErrorCode));
        }

        [Fact]
        public void DepOrderDetailsPostsTheOrdersAndSavesRequestAndReply()
        {
            // Enrollment replies use PascalCase keys such as "TransactionId" and "Orders", and
            // full ISO date-times rather than the short order dates.
            vendor.Reply = "{\"Orders\":[{\"orderNumber\":\"ON1\",\"orderDate\":\"2024-03-05T08:00:00\",\"showOrderStatusCode\":\"COMPLETE\",\"deliveries\":[{\"deliveryNumber\":\"DN1\",\"devices\":[{\"deviceId\":\"DX1\"}]}]}],"
                + "\"TransactionId\":\"T5\",\"StatusCode\":\"SUCCESS\",\"RespondedOn\":\"2024-03-06T10:00:00\"}";

            DepShowOrderDetailsResponse response = service.DepOrderDetails(new DepShowOrderDetailsRequest { DepResellerId = "R5", OrderNumbers = "ON1" });

            JObject posted = Posted("/enroll-service/1.0/show-order-details");
            Assert.Equal("R5", (string)posted["depResellerId"]);
            Assert.Equal("ON1", (string)posted["orderNumbers"]);
            // Enrollment calls post ship-to "0000222", not the order calls' "0000111".
            Assert.Equal("0000222", (string)posted["requestContext"]["shipTo"]);
            Assert.Equal("T5", response.transactionId);
            Assert.Equal("SUCCESS", response.statusCode);
            Assert.Equal(new DateTime(2024, 3, 6, 10, 0, 0), response.respondedOn);
            DepOrderDetails order = Assert.Single(response.orders);
            Assert.Equal("ON1", order.OrderNumber);
            // The order date "2024-03-05T08:00:00" is kept as a string trimmed to its date part,
            // "2024-03-05".
            Assert.Equal("2024-03-05", order.OrderDate);
            Assert.Equal("COMPLETE", order.ShowOrderStatusCode);
            Assert.Equal("DX1", order.Deliveries[0].Devices[0].DeviceId);
            // Files for this call are keyed by reseller id and order number joined by an
            // underscore: R5_ON1.
            string[] files = Files("depOrder", "R5_ON1");
            Assert.Equal(2, files.Length);
            Assert.Equal("ON1", (string)JObject.Parse(File.ReadAllText(files.Single(f => f.Contains("_showOrderDetailsRequest_"))))["orderNumbers"]);
            // The saved reply is read with the camelCase key "transactionId", even though the
            // vendor sent "TransactionId".
            Assert.Equal("T5", (string)JObject.Parse(File.ReadAllText(files.Single(f => f.Contains("_showOrderDetailsResponse_"))))["transactionId"]);
        }

        [Fact]
        public void DepCheckTransactionPostsTheTransactionAndSavesRequestAndReply()
        {
            // The check-transaction reply adds post statuses at order and device level, and a ship
            // date on each delivery.
            vendor.Reply = "{\"Orders\":[{\"orderNumber\":\"ON1\",\"orderPostStatus\":\"COMPLETE\",\"deliveries\":[{\"deliveryNumber\":\"DN1\",\"shipDate\":\"2024-03-05T08:00:00\",\"devices\":[{\"deviceId\":\"DX1\",\"devicePostStatus\":\"COMPLETE\"}]}]}],"
                + "\"DeviceEnrollmentTransactionID\":\"DET6\",\"CompletedOn\":\"2024-03-06T10:00:00\",\"StatusCode\":\"COMPLETE\",\"TransactionId\":\"T6\"}";

            DepCheckTrxStatusResponse response = service.DepCheckTransaction(new DepCheckTrxStatusRequest { DepResellerId = "R6", DeviceEnrollmentTransactionId = "DET6" });

            JObject posted = Posted("/enroll-service/1.0/check-transaction-status");
            Assert.Equal("R6", (string)posted["depResellerId"]);
            Assert.Equal("DET6", (string)posted["deviceEnrollmentTransactionId"]);
            Assert.Equal("0000222", (string)posted["requestContext"]["shipTo"]);
            Assert.Equal("DET6", response.deviceEnrollmentTransactionID);
            Assert.Equal("COMPLETE", response.statusCode);
            Assert.Equal(new DateTime(2024, 3, 6, 10, 0, 0), response.completedOn);
            DepOrderDetails order = Assert.Single(response.orders);
            Assert.Equal("COMPLETE", order.OrderPostStatus);
            // The delivery ship date is cut down to its date part, just as the order date is in
            // the order-details test.
            Assert.Equal("2024-03-05", order.Deliveries[0].ShipDate);
            Assert.Equal("COMPLETE", order.Deliveries[0].Devices[0].DevicePostStatus);
            // Check-transaction files are keyed by the device enrollment transaction id alone.
            string[] files = Files("depCheck", "DET6");
            Assert.Equal(2, files.Length);
            Assert.Contains(files, f => f.Contains("_checkTransactionStatusRequest_"));
            Assert.Contains(files, f => f.Contains("_checkTransactionStatusResponse_"));
        }

        [Fact]
        public void DepBulkEnrollDevicesPostsTheOrdersAndSavesRequestAndReply()
        {
            vendor.Reply = "{\"EnrollDevicesResponse\":[{\"StatusCode\":\"SUCCESS\",\"StatusMessage\":\"queued\"}],\"DeviceEnrollmentTransactionId\":\"DET7\",\"TransactionId\":\"T7\"}";
            // Ship and order dates go in as date-only strings. The test below checks what time
            // they are posted with.
            DepDelivery delivery = new DepDelivery { DeliveryNumber = "DN1", ShipDate = "2024-03-05", Devices = new List<DepDevices> { new DepDevices { DeviceId = "DX1", AssetTag = "A1" } } };
            DepOrderDetails order = new DepOrderDetails { OrderNumber = "ON1", OrderDate = "2024-03-04", OrderType = "OR", CustomerId = "C1", PoNumber = "PO1", Deliveries = new List<DepDelivery> { delivery } };

            DepBulkEnrollResponse response = service.DepBulkEnrollDevices(new DepBulkEnrollRequest { DepResellerId = "R7", TransactionId = "T7", Orders = new List<DepOrderDetails> { order } });

            JObject posted = Posted("/enroll-service/1.0/bulk-enroll-devices");
            Assert.Equal("R7", (string)posted["depResellerId"]);
            Assert.Equal("T7", (string)posted["transactionId"]);
            Assert.Equal("0000222", (string)posted["requestContext"]["shipTo"]);
            JToken postedOrder = posted["orders"][0];
            Assert.Equal("ON1", (string)postedOrder["orderNumber"]);
            Assert.Equal("C1", (string)postedOrder["customerId"]);
            // The date-only "2024-03-04" is posted as a date-time at 08:00, so the JSON holds
            // 2024-03-04T08:00:00.
            Assert.Equal(new DateTime(2024, 3, 4, 8, 0, 0), (DateTime)postedOrder["orderDate"]);
            Assert.Equal(new DateTime(2024, 3, 5, 8, 0, 0), (DateTime)postedOrder["deliveries"][0]["shipDate"]);
            Assert.Equal("A1", (string)postedOrder["deliveries"][0]["devices"][0]["assetTag"]);
            Assert.Equal("DET7", response.deviceEnrollmentTransactionId);
            Assert.Equal("SUCCESS", Assert.Single(response.enrollDevicesResponse).statusCode);
            // Bulk-enroll files are keyed by the caller's transaction id.
            string[] files = Files("depBulk", "T7");
            Assert.Equal(2, files.Length);
            Assert.Contains(files, f => f.Contains("_bulkEnrollDevicesRequest_"));
            Assert.Contains(files, f => f.Contains("_bulkEnrollDevicesResponse_"));
        }

        [Fact]
        public void NoReplyFromTheVendorIsAFaultAndLeavesNoFile()
        {
            // An empty reply body stands for the vendor sending nothing back.
            vendor.Reply = "";

            // An empty reply becomes a FaultException with this exact message, not an empty
            // response object.
            Assert.Equal("No Response From Apple", Assert.Throws<FaultException>(() => service.VerifyOrder(Verify(OrderPocDeliveryPreference.EMAIL))).Message);
            Assert.Throws<FaultException>(() => service.DepCheckTransaction(new DepCheckTrxStatusRequest { DepResellerId = "R8", DeviceEnrollmentTransactionId = "DET8" }));
            // On failure no request or reply file is saved, even though the request was posted.
            Assert.Empty(Files("depCheck", "DET8"));
        }

        [Fact]
        public void LoneObjectsWhereListsAreExpectedBecomeOneItemLists()
        {
            // Each list field in this reply holds a single object instead of an array: order
            // details, device errors and order errors.
            vendor.Reply = "{\"orderDetailsResponse\":{\"deviceEligibility\":{\"deviceId\":\"DX1\",\"deviceErrorResponse\":{\"errorCode\":\"D1\"}}},\"orderErrorResponse\":{\"errorCode\":\"O1\"}}";

            CreateOrderResponse response = service.CreateOrder(Create(OrderPocDeliveryPreference.EMAIL));

            // A single object is read as a list of one item at both levels of nesting.
            Assert.Equal("D1", Assert.Single(Assert.Single(response.OrderDetails).DeviceDetail.DeviceErrors).ErrorCode);
            Assert.Equal("O1", Assert.Single(response.OrderErrors).ErrorCode);
        }

        [Fact]
        public void OnlyEmailDeliveryIsSentAsEmail()
        {
            // A minimal reply is enough here, because only the posted bodies are checked.
            vendor.Reply = "{\"transactionId\":\"T9\"}";

            service.VerifyOrder(Verify(OrderPocDeliveryPreference.HARDCOPY));
            // Read before CreateOrder runs, since the next post replaces what the fake recorded.
            JObject verify = Posted("/order-service/1.0/verify-order/");
            service.CreateOrder(Create(OrderPocDeliveryPreference.HARDCOPY));
            JObject create = Posted("/order-service/1.0/create-order/");

            // HARDCOPY is posted as "H" for verify, and emailFlag is "0" because only EMAIL sets
            // it to "1".
            Assert.Equal("H", (string)verify["pocDeliveryPreference"]);
            Assert.Equal("0", (string)verify["emailFlag"]);
            // Create-order posts an empty delivery preference for HARDCOPY rather than "H", while
            // emailFlag is still "0".
            Assert.Equal("", (string)create["pocDeliveryPreference"]);
            Assert.Equal("0", (string)create["emailFlag"]);
        }
    }
}
