using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP
{
    /// <summary>
    /// Bulk enrollment input. These are public fields, not properties, and every member must be
    /// present or deserialization rejects the message.
    /// </summary>
    [DataContract]
    public class DepBulkEnrollRequest
    {
        #region Variables

        /// <summary>
        /// Also used to name the saved JSON files, after invalid file-name characters are replaced.
        /// </summary>
        [DataMember(IsRequired=true)]
        public string transactionId;
        [DataMember(IsRequired = true)]
        public string callbackUrl;
        [DataMember(IsRequired = true)]
        public string versionCode;
        [DataMember(IsRequired = true)]
        public DepAdminClientInfo admin;  
        [DataMember(IsRequired = true)]
        public DepClientInfo client;
        /// <summary>
        /// Must be present, though an empty list still passes the contract check.
        /// </summary>
        [DataMember(IsRequired = true)]
        public List<DepEnrollDevicesRequest> enrollDevicesRequestList;

        #endregion Variables
    }
}
