using System;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.FPX.Models
{
    /// <summary>
    /// Output of ConstructARCheckSum, produced only by AutoMapper from ARRequest. Its members must
    /// keep the same names as ARRequest so that the name-based mapping fills them, the computed
    /// checksum included. Nothing here comes from the gateway; every value is either the caller's
    /// input or was computed locally by ConstructFPXRequest.
    /// </summary>
    [DataContract]
    public class ARResponse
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
        /// Version 
        /// </summary>
        [DataMember]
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

        #endregion

    }

}
