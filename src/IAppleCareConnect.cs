/*
 * Declares the WCF service contract for the order operations and the device-enrolment operations.
 * Each operation takes one request model and returns its own response model, so a client needs no
 * other shared types.
 */
using System.ServiceModel;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX
{
    /// <summary>
    /// SOAP contract of the AppleCare orders and the device-enrolment programme.
    /// </summary>
    [ServiceContract]
    public interface IAppleCareConnect
    {
        /// <summary>
        /// WCF exposes a member of a [ServiceContract] interface to clients only when it carries
        /// [OperationContract].
        /// </summary>
        [OperationContract]
        VerifyOrderResponse VerifyOrder(VerifyOrderRequest request);

        [OperationContract]
        CreateOrderResponse CreateOrder(CreateOrderRequest request);

        [OperationContract]
        CancelOrderResponse CancelOrder(CancelOrderRequest request);

        [OperationContract]
        OrderLookupResponse LookUpOrder(OrderLookUpRequest request);

        [OperationContract]
        DepShowOrderDetailsResponse DepOrderDetails(DepShowOrderDetailsRequest request);

        [OperationContract]
        DepCheckTrxStatusResponse DepCheckTransaction(DepCheckTrxStatusRequest request);

        [OperationContract]
        DepBulkEnrollResponse DepBulkEnrollDevices(DepBulkEnrollRequest request);
    }
}
