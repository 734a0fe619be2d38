/*
 * Tests FPXService against a local fake gateway: each test sets the fake's reply, calls the
 * service, then checks both what was posted and what came back. Outgoing checksums are checked by
 * verifying them with the seller certificate. Incoming replies come from SignedReply, which signs
 * the AC fields with a chosen .pfx, so a test can build a reply that should verify or one that
 * should not. Form parses both the posted body and the reply pairs, and the tests share the
 * VendorFake fixture, whose Reply and recorded post change with every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Alberex.Ralnono.ServicesHost.FPX;
using Alberex.Ralnono.ServicesHost.FPX.Models;
using Xunit;

namespace SvcHostRalvibex.Tests
{
    /// <summary>
    /// Putting the class in the Host collection gives it the one shared VendorFake and keeps its
    /// tests from running in parallel with other Host tests, which matters because Reply, Posted
    /// and PostedPath are shared between them.
    /// </summary>
    [Collection("Host")]
    public class FPXServiceTests
    {
        /// <summary>
        /// Resolved against the test binary's base directory, three levels up, so the stubs folder
        /// is found from the build output.
        /// </summary>
        private const string Keys = "../../../stubs/keys/";

        /// <summary>
        /// The AC reply's fields, in the order of its checksum string.
        /// </summary>
        private static readonly string[] ReplyFields =
        {
            "fpx_buyerBankBranch", "fpx_buyerBankId", "fpx_buyerIban", "fpx_buyerId", "fpx_buyerName", "fpx_creditAuthCode",
            "fpx_creditAuthNo", "fpx_debitAuthCode", "fpx_debitAuthNo", "fpx_fpxTxnId", "fpx_fpxTxnTime", "fpx_makerName",
            "fpx_msgToken", "fpx_msgType", "fpx_sellerExId", "fpx_sellerExOrderNo", "fpx_sellerId", "fpx_sellerOrderNo",
            "fpx_sellerTxnTime", "fpx_txnAmount", "fpx_txnCurrency"
        };

        private readonly VendorFake vendor;
        private readonly FPXService service = new FPXService();

        public FPXServiceTests(VendorFake vendor)
        {
            this.vendor = vendor;
        }

        /// <summary>
        /// The fields of form data (System.Web's parser would swap the settings under Mono).
        /// </summary>
        private static Dictionary<string, string> Form(string data)
        {
            // Only values are URL-decoded and keys are used as written; a key that appears twice
            // makes ToDictionary throw, and a pair without '=' fails on pair[1].
            return data.Split('&').Select(pair => pair.Split('=')).ToDictionary(pair => pair[0], pair => WebUtility.UrlDecode(pair[1]));
        }

        private static bool VerifiesWithSellerCertificate(string checkSumString, string checkSum)
        {
            using (X509Certificate2 certificate = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Keys, "seller.cer")))
            {
                // Turns the hex checksum back into bytes two characters at a time, so "0A1F"
                // becomes 0x0A, 0x1F.
                byte[] signature = Enumerable.Range(0, checkSum.Length / 2).Select(i => Convert.ToByte(checkSum.Substring(i * 2, 2), 16)).ToArray();
                // The check is RSA with SHA-1 and PKCS#1 v1.5 over the UTF-8 bytes of the checksum
                // string, using the public key in seller.cer.
                return certificate.GetRSAPublicKey().VerifyData(Encoding.UTF8.GetBytes(checkSumString), signature, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
            }
        }

        /// <summary>
        /// A status reply (AC) signed with the key of the given .pfx.
        /// </summary>
        private static string SignedReply(string pfx, params string[] pairs)
        {
            var reply = Form(string.Join("&", pairs));
            // The .pfx is opened with an empty password, and its private key does the signing.
            using (X509Certificate2 certificate = new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Keys, pfx), "", X509KeyStorageFlags.Exportable))
            {
                // Each ReplyFields name adds its value, or an empty string when absent, joined
                // with '|', so a reply with only fpx_msgType, fpx_debitAuthCode and fpx_fpxTxnId
                // still signs 21 positions with 20 separators.
                byte[] signature = certificate.GetRSAPrivateKey().SignData(Encoding.UTF8.GetBytes(string.Join("|", ReplyFields.Select(k => reply.ContainsKey(k) ? reply[k] : ""))), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
                // BitConverter writes uppercase hex with dashes, which are removed; the checksum
                // is appended after the pairs exactly as given, without re-encoding.
                return string.Join("&", pairs) + "&fpx_checkSum=" + BitConverter.ToString(signature).Replace("-", "");
            }
        }

        private static AERequest Enquiry()
        {
            return new AERequest { MessageType = "AE", MessageToken = "01", SellerId = "SE1", SellerBankCode = "01", SellerExchangeId = "EX1", SellerExOrderNo = "EO1", SellerOrderNo = "SO1", SellerTxnTime = "20241214101010", TxnCurrency = "MYR", TxnAmount = "5.21", BuyerEmail = "ana@example.com", BuyerId = "", BuyerBankId = "ABB0233", BuyerBankBranch = "", BuyerRalvibexNo = "", MakerName = "", BuyerIban = "", ProductDesc = "Phone", Version = "7.0" };
        }

        [Fact]
        public void GetBankListPostsASignedEnquiryAndReturnsTheBankList()
        {
            // This test's assertions never check the reply's checksum "00"; they look at the
            // request side and at the decoded list, where %7E and %2C come back as '~' and ','.
            vendor.Reply = "fpx_msgType=BC&fpx_bankList=ABB0233%7EA%2CMB2U0227%7EB&fpx_msgToken=01&fpx_sellerExId=EX1&fpx_checkSum=00";

            BEResponse response = service.GetBankList(new BERequest { MessageType = "BE", MessageToken = "01", SellerExchangeId = "EX1", Version = "7.0" });

            Assert.Equal("/FPXMain/RetrieveBankList", vendor.PostedPath);
            Assert.Equal("ABB0233~A,MB2U0227~B", response.FPXBankList);
            // The enquiry signs token, message type, exchange id and version in that order, joined
            // with '|'.
            Assert.Equal("01|BE|EX1|7.0", response.FPXCheckSumString);
            Assert.True(VerifiesWithSellerCertificate(response.FPXCheckSumString, response.FPXCheckSum));
            // The posted checksum hex must be uppercase.
            Assert.Equal(response.FPXCheckSum.ToUpperInvariant(), response.FPXCheckSum);
            var posted = Form(vendor.Posted);
            // The posting data the response reports must match exactly what reached the fake.
            Assert.Equal(response.FPXPostingData, vendor.Posted);
            Assert.Equal("BE", posted["fpx_msgType"]);
            Assert.Equal("EX1", posted["fpx_sellerExId"]);
            Assert.Equal(response.FPXCheckSum, posted["fpx_checkSum"]);
        }

        [Fact]
        public void ConstructARCheckSumSignsTheFieldsInTheirOrder()
        {
            ARRequest request = new ARRequest { MessageType = "AR", MessageToken = "01", SellerId = "SE1", SellerBankCode = "01", SellerExchangeId = "EX1", SellerExOrderNo = "EO1", SellerOrderNo = "SO1", SellerTxnTime = "20241214101010", TxnCurrency = "MYR", TxnAmount = "5.21", BuyerEmail = "ana@example.com", BuyerName = "Ana", BuyerBankId = "ABB0233", BuyerRalvibexNo = "AC1", ProductDesc = "Phone", Version = "7.0" };

            ARResponse response = service.ConstructARCheckSum(request);

            // Empty request fields keep their place as empty segments between pipes, so each value
            // stays at a fixed position; this order is not the order in which the properties are
            // set.
            Assert.Equal("AC1||ABB0233|ana@example.com|||Ana||01|AR|Phone|01|EX1|EO1|SE1|SO1|20241214101010|5.21|MYR|7.0", response.FPXCheckSumString);
            Assert.True(VerifiesWithSellerCertificate(response.FPXCheckSumString, response.FPXCheckSum));
            Assert.Equal("SO1", response.SellerOrderNo);
            Assert.Equal("AC1", response.BuyerRalvibexNo);
        }

        [Fact]
        public void SendAERequestReadsAReplySignedByTheGateway()
        {
            // Signed with the gateway's key, so the service should accept it; only the listed
            // fields are present, and the rest are signed as empty.
            vendor.Reply = SignedReply("gateway.pfx", "fpx_msgType=AC", "fpx_msgToken=01", "fpx_sellerExId=EX1", "fpx_sellerOrderNo=SO1", "fpx_txnAmount=5.21", "fpx_debitAuthCode=00", "fpx_debitAuthNo=D77", "fpx_fpxTxnId=2412141010100001", "fpx_fpxTxnTime=20241214101011");

            AEResponse response = service.SendAERequest(Enquiry());

            Assert.Equal("/FPXMain/sellerNVPTxnStatus.jsp", vendor.PostedPath);
            var posted = Form(vendor.Posted);
            Assert.Equal("AE", posted["fpx_msgType"]);
            Assert.Equal("ana@example.com", posted["fpx_buyerEmail"]);
            // The service exposes the string it signed, so the posted checksum can be verified
            // against it.
            Assert.True(VerifiesWithSellerCertificate(response.FPXCheckSumString, posted["fpx_checkSum"]));
            Assert.True(response.IsValid);
            Assert.Equal("00", response.DebitAuthCode);
            Assert.Equal("D77", response.DebitAuthNo);
            Assert.Equal("2412141010100001", response.FpxTxnId);
            Assert.Equal("20241214101011", response.FpxTxnTime);
            // A field absent from the reply comes back null rather than empty.
            Assert.Null(response.CreditAuthCode);
            Assert.Equal("SO1", response.SellerOrderNo);
        }

        [Fact]
        public void AReplyWhoseChecksumDoesNotVerifyIsNotValid()
        {
            // The same kind of reply, but signed with the seller's own key, is expected to be
            // rejected.
            vendor.Reply = SignedReply("seller.pfx", "fpx_msgType=AC", "fpx_debitAuthCode=00", "fpx_fpxTxnId=2412141010100002");

            Assert.False(service.SendAERequest(Enquiry()).IsValid);
        }
    }
}
