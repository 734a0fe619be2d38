using System;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.FPX.Models
{
        /// <summary>
        /// Input for the bank-list enquiry. The caller supplies the message fields, and
        /// ConstructFPXRequest fills in the checksum string, checksum and posting data on this same
        /// object before it is sent.
        /// </summary>
        [DataContract]
    public class BERequest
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
        /// Seller Exchange ID
        /// </summary>
        [DataMember]
        public string SellerExchangeId { get; set; }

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

        /// <summary>
        /// FPX Posting Data to be sent to the Bank
        /// </summary>
        [DataMember]
        public string FPXPostingData { get; set; }

        #endregion
    }
}
