using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.FPX.Models
{
    /// <summary>
    /// Reply to the bank-list enquiry. The checksum fields and posting data are copied from the
    /// request as it stood after ConstructFPXRequest, so the caller can see exactly what was
    /// posted.
    /// </summary>
    [DataContract]
    public class BEResponse
    {

        #region Properties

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
        /// Bank List fetched from the FPX
        /// </summary>
        [DataMember]
        public string FPXBankList { get; set; }

        #endregion

    }
}
