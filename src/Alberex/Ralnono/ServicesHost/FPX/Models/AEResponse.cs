using System;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.FPX.Models
{
    /// <summary>
    /// Status reply built by ParseAEResponse from the gateway response and the original request.
    /// IsValid reports whether the reply's checksum held, so the other fields should be trusted
    /// only when it is true. The members marked IsRequired = false may be absent from the reply, so
    /// callers must handle a null DebitAuthCode, DebitAuthNo, CreditAuthCode, CreditAuthNo,
    /// TransType or TransStatus. Treat a missing DebitAuthCode as unknown, not as declined. The
    /// codes are strings, so compare them with "00" and "99" as text, keeping the leading zero.
    /// Unlike the request, this type has no Version member, so a version sent in the reply is not
    /// passed back to the caller.
    /// </summary>
    [DataContract]
    public class AEResponse
    {

        #region Properties

        /// <summary>
        /// Message Type
        /// </summary>
        [DataMember]
        public string MessageType { get; set; }

        /// <summary>
        /// Message Token
        /// </summary>
        [DataMember]
        public string MessageToken { get; set; }

        /// <summary>
        /// Seller Id: Commonly used for B2C 
        /// </summary>
        [DataMember]
        public string SellerId { get; set; }

        /// <summary>
        /// Seller Bank Code
        /// </summary>
        [DataMember]
        public string SellerBankCode { get; set; }

        /// <summary>
        /// Seller Exchange Id
        /// </summary>
        [DataMember]
        public string SellerExchangeId { get; set; }

        /// <summary>
        /// Seller Bank Transaction Id
        /// </summary>
        [DataMember]
        public string SellerExOrderNo { get; set; }

        /// <summary>
        /// Seller Order no
        /// </summary>
        [DataMember]
        public string SellerOrderNo { get; set; }

        /// <summary>
        /// Seller Transaction Time
        /// </summary>
        [DataMember]
        public string SellerTxnTime { get; set; }

        /// <summary>
        /// Transaction Currency (MYR only)
        /// </summary>
        [DataMember]
        public string TxnCurrency { get; set; }

        /// <summary>
        /// 	The Total Purchase Amount in MYR in cent unit
        /// i.e. if transaction amount is MYR 5.21, this field will be 521.
        /// This field can accept up to 2 decimal digits.
        /// </summary>
        [DataMember]
        public string TxnAmount { get; set; }

        /// <summary>
        /// Buyer Email
        /// </summary>
        [DataMember]
        public string BuyerEmail { get; set; }

        /// <summary>
        /// Buyer Identification Number: It can be Passport No / NRIC
        /// </summary>
        [DataMember]
        public string BuyerId { get; set; }

        /// <summary>
        /// Buyer Name
        /// </summary>
        [DataMember]
        public string BuyerName { get; set; }

        /// <summary>
        /// Buyer Bank ID
        /// </summary>
        [DataMember]
        public string BuyerBankId { get; set; }

        /// <summary>
        /// Buyer Bank Branch
        /// </summary>
        [DataMember]
        public string BuyerBankBranch { get; set; }

        /// <summary>
        /// Buyer Account Number
        /// </summary>
        [DataMember]
        public string BuyerRalvibexNo { get; set; }

        /// <summary>
        /// Maker Name
        /// </summary>
        [DataMember]
        public string MakerName { get; set; }

        /// <summary>
        /// Buyer Iban number
        /// </summary>
        [DataMember]
        public string BuyerIban { get; set; }

        /// <summary>
        /// Product Description
        /// </summary>
        [DataMember]
        public string ProductDesc { get; set; }

        /// <summary>
        /// FPX Checksum string
        /// </summary>
        [DataMember]
        public string FPXCheckSumString { get; set; }

        /// <summary>
        /// FPX Checksum value
        /// </summary>
        [DataMember]
        public string FPXCheckSum { get; set; }

        /// <summary>
        /// FPX Posting Data to be sent to the Bank
        /// </summary>
        [DataMember]
        public string FPXPostingData { get; set; }

        /// <summary>
        /// FPX Check sum is valid or not?
        /// </summary>
        [DataMember]
        public bool IsValid { get; set; }

        /// <summary>
        /// FPX Transaction Id
        /// </summary>
        [DataMember]
        public string FpxTxnId { get; set; }

        /// <summary>
        /// FPX Transaction Time
        /// </summary>
        [DataMember]
        public string FpxTxnTime { get; set; }

        /// <summary>
        /// Debit Authorization Code
        /// 00 (Approved)
        /// 99 (Pending for Authorization)
        /// Others (Declined)
        /// </summary>
        [DataMember(IsRequired = false)]
        public string DebitAuthCode { get; set; }

        /// <summary>
        /// Debit Authorization No 
        /// </summary>
        [DataMember(IsRequired = false)]
        public string DebitAuthNo { get; set; }

        /// <summary>
        /// Credit Authorization Code
        /// 00 (Approved)
        /// 99 (Pending for Authorization)
        /// Others (Declined)
        /// </summary>
        [DataMember(IsRequired = false)]
        public string CreditAuthCode { get; set; }

        /// <summary>
        /// Credit Authorization No
        /// </summary>
        [DataMember(IsRequired = false)]
        public string CreditAuthNo { get; set; }

        /// <summary>
        /// Transaction Type
        /// EB (E-banking)
        /// DD (Direct Debit)
        /// </summary>
        [DataMember(IsRequired = false)]
        public string TransType { get; set; }

        /// <summary>
        /// FPX Transaction Status
        /// </summary>
        [DataMember(IsRequired = false)]
        public string TransStatus { get; set; }

        #endregion
    }
}
