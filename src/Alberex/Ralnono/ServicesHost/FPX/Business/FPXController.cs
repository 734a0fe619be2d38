using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Alberex.Ralnono.ServicesHost.FPX.Models;
using Alberex.Ralnono.ServicesHost.RALVIBEX.Helpers;
using AutoMapper;

namespace Alberex.Ralnono.ServicesHost.FPX.Business
{
    /// <summary>
    /// Builds the FPX checksums and posting data, and reads the gateway's replies. A checksum is
    /// its fields' values joined by "|", signed SHA1withRSA, in upper-case hex.
    /// </summary>
    public class FPXController
    {
        /// <summary>
        /// The fpx_ key of each request member, in the order the checksum string takes them. A
        /// request type without the member leaves its key out.
        /// </summary>
        private static readonly string[][] RequestFields =
        {
            new[] { "fpx_buyerAccNo", "BuyerRalvibexNo" },
            new[] { "fpx_buyerBankBranch", "BuyerBankBranch" },
            new[] { "fpx_buyerBankId", "BuyerBankId" },
            new[] { "fpx_buyerEmail", "BuyerEmail" },
            new[] { "fpx_buyerIban", "BuyerIban" },
            new[] { "fpx_buyerId", "BuyerId" },
            new[] { "fpx_buyerName", "BuyerName" },
            new[] { "fpx_makerName", "MakerName" },
            new[] { "fpx_msgToken", "MessageToken" },
            new[] { "fpx_msgType", "MessageType" },
            new[] { "fpx_productDesc", "ProductDesc" },
            new[] { "fpx_sellerBankCode", "SellerBankCode" },
            new[] { "fpx_sellerExId", "SellerExchangeId" },
            new[] { "fpx_sellerExOrderNo", "SellerExOrderNo" },
            new[] { "fpx_sellerId", "SellerId" },
            new[] { "fpx_sellerOrderNo", "SellerOrderNo" },
            new[] { "fpx_sellerTxnTime", "SellerTxnTime" },
            new[] { "fpx_txnAmount", "TxnAmount" },
            new[] { "fpx_txnCurrency", "TxnCurrency" },
            new[] { "fpx_version", "Version" }
        };

        /// <summary>
        /// The keys of the status reply (AC), in the order its checksum string takes them.
        /// </summary>
        private static readonly string[] AEReplyFields =
        {
            "fpx_buyerBankBranch", "fpx_buyerBankId", "fpx_buyerIban", "fpx_buyerId", "fpx_buyerName",
            "fpx_creditAuthCode", "fpx_creditAuthNo", "fpx_debitAuthCode", "fpx_debitAuthNo", "fpx_fpxTxnId",
            "fpx_fpxTxnTime", "fpx_makerName", "fpx_msgToken", "fpx_msgType", "fpx_sellerExId",
            "fpx_sellerExOrderNo", "fpx_sellerId", "fpx_sellerOrderNo", "fpx_sellerTxnTime", "fpx_txnAmount",
            "fpx_txnCurrency"
        };

        public void ConstructFPXRequest(BERequest request)
        {
            request.FPXCheckSumString = CheckSumString(request);
            request.FPXCheckSum = Sign(request.FPXCheckSumString);
            request.FPXPostingData = PostingData(request, request.FPXCheckSum);
        }

        public void ConstructFPXRequest(ARRequest request)
        {
            request.FPXCheckSumString = CheckSumString(request);
            request.FPXCheckSum = Sign(request.FPXCheckSumString);
        }

        public void ConstructFPXRequest(AERequest request)
        {
            request.FPXCheckSumString = CheckSumString(request);
            request.FPXCheckSum = Sign(request.FPXCheckSumString);
        }

        public string ConstructAEPostData(AERequest request)
        {
            return PostingData(request, request.FPXCheckSum);
        }

        /// <summary>
        /// The bank list of a BC reply, bank id ~ status, comma-separated.
        /// </summary>
        public string ParseBEResponse(string response)
        {
            return ParseReply(response)["fpx_bankList"];
        }

        /// <summary>
        /// The enquiry echoed with the AC reply's codes; IsValid tells whether the reply's checksum
        /// verifies against the gateway's certificate. A code the reply lacks stays null.
        /// </summary>
        public AEResponse ParseAEResponse(AERequest request, string response)
        {
            NameValueCollection reply = ParseReply(response);
            AEResponse aeResponse = Mapper.Map<AERequest, AEResponse>(request);
            aeResponse.FpxTxnId = reply["fpx_fpxTxnId"];
            aeResponse.FpxTxnTime = reply["fpx_fpxTxnTime"];
            aeResponse.DebitAuthCode = reply["fpx_debitAuthCode"];
            aeResponse.DebitAuthNo = reply["fpx_debitAuthNo"];
            aeResponse.CreditAuthCode = reply["fpx_creditAuthCode"];
            aeResponse.CreditAuthNo = reply["fpx_creditAuthNo"];
            aeResponse.IsValid = Verify(string.Join("|", AEReplyFields.Select(key => reply[key])), reply["fpx_checkSum"]);
            return aeResponse;
        }

        /// <summary>
        /// The fields of a form-encoded reply. (System.Web's parser is not used: under Mono it
        /// swaps the configuration that AppSettings reads.)
        /// </summary>
        private static NameValueCollection ParseReply(string response)
        {
            NameValueCollection reply = new NameValueCollection();
            foreach (string[] pair in response.Split('&').Select(pair => pair.Split(new[] { '=' }, 2)))
            {
                reply[WebUtility.UrlDecode(pair[0])] = pair.Length > 1 ? WebUtility.UrlDecode(pair[1]) : "";
            }
            return reply;
        }

        private static string[][] Fields(object request)
        {
            return RequestFields.Where(field => request.GetType().GetProperty(field[1]) != null)
                .Select(field => new[] { field[0], (string)request.GetType().GetProperty(field[1]).GetValue(request) })
                .ToArray();
        }

        private static string CheckSumString(object request)
        {
            return string.Join("|", Fields(request).Select(field => field[1]));
        }

        private static string PostingData(object request, string checkSum)
        {
            return string.Join("&", Fields(request).Concat(new[] { new[] { "fpx_checkSum", checkSum } })
                .Select(field => field[0] + "=" + WebUtility.UrlEncode(field[1])));
        }

        private static string Sign(string checkSumString)
        {
            using (X509Certificate2 certificate = new X509Certificate2(KeyPath(AppSettings.FPXSellerPfxPath), "", X509KeyStorageFlags.Exportable))
            using (RSA rsa = certificate.GetRSAPrivateKey())
            {
                byte[] signature = rsa.SignData(Encoding.UTF8.GetBytes(checkSumString), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
                return BitConverter.ToString(signature).Replace("-", "");
            }
        }

        private static bool Verify(string checkSumString, string checkSum)
        {
            if (string.IsNullOrEmpty(checkSum) || checkSum.Length % 2 != 0)
            {
                return false;
            }
            byte[] signature = Enumerable.Range(0, checkSum.Length / 2).Select(i => Convert.ToByte(checkSum.Substring(i * 2, 2), 16)).ToArray();
            using (X509Certificate2 certificate = new X509Certificate2(KeyPath(AppSettings.FPXGatewayCerPath)))
            using (RSA rsa = certificate.GetRSAPublicKey())
            {
                return rsa.VerifyData(Encoding.UTF8.GetBytes(checkSumString), signature, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1);
            }
        }

        /// <summary>
        /// A relative key path is taken from the application's folder.
        /// </summary>
        private static string KeyPath(string path)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
    }
}
