using System;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.FPX.Models
{
    /// <summary>
    /// Input for the status enquiry. When a member marked IsRequired is missing from the incoming
    /// message, WCF deserialization rejects it before the service runs. Only MessageType and
    /// BuyerName may be left out, and Version is still required. The checksum fields and
    /// FPXPostingData are optional on input because ConstructFPXRequest and ConstructAEPostData
    /// overwrite them before the request is posted.
    /// </summary>
    [DataContract]
    public class AERequest
    {

        #region Properties

        /// <summary>
        /// Message Type
        /// </summary>        
        [DataMember(IsRequired = false)]
        public string MessageType { get; set; }

        /// <summary>
        /// Message Token
        /// </summary>
        [DataMember(IsRequired = true)]

        public string MessageToken { get; set; }

        /// <summary>
        /// Seller Id: Commonly used for B2C 
        /// </summary>
        [DataMember(IsRequired = true)]
        public string SellerId { get; set; }

        /// <summary>
        /// Seller Bank Code
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string SellerBankCode { get; set; }

        /// <summary>
        /// Seller Exchange Id
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string SellerExchangeId { get; set; }

        /// <summary>
        /// Seller Bank Transaction Id
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string SellerExOrderNo { get; set; }

        /// <summary>
        /// Seller Order no
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string SellerOrderNo { get; set; }

        /// <summary>
        /// Seller Transaction Time
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string SellerTxnTime { get; set; }

        /// <summary>
        /// Transaction Currency (MYR only)
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string TxnCurrency { get; set; }

        /// <summary>
        /// 	The Total Purchase Amount in MYR in cent unit
        /// i.e. if transaction amount is MYR 5.21, this field will be 521.
        /// This field can accept up to 2 decimal digits.
        /// </summary>
        [DataMember(IsRequired = true)]
        public string TxnAmount { get; set; }

        /// <summary>
        /// Buyer Email
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string BuyerEmail { get; set; }

        /// <summary>
        /// Buyer Identification Number: It can be Passport No / NRIC
        /// </summary>
        [DataMember(IsRequired = true)]
        public string BuyerId { get; set; }

        /// <summary>
        /// Buyer Name
        /// </summary>
        [DataMember(IsRequired = false)]
        public string BuyerName { get; set; }

        /// <summary>
        /// Buyer Bank ID
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string BuyerBankId { get; set; }

        /// <summary>
        /// Buyer Bank Branch
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string BuyerBankBranch { get; set; }

        /// <summary>
        /// Buyer Account Number
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string BuyerRalvibexNo { get; set; }

        /// <summary>
        /// Maker Name
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string MakerName { get; set; }

        /// <summary>
        /// Buyer Iban number
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string BuyerIban { get; set; }

        /// <summary>
        /// Product Description
        /// </summary>
        [DataMember(IsRequired = true)] 
        public string ProductDesc { get; set; }

        /// <summary>
        /// Version 
        /// </summary>
        [DataMember( IsRequired = true)]

        public string Version { get; set; }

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

        #endregion
    }
}
