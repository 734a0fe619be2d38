/*
 * Contract type for one DEP order as returned to callers. It holds order and pool identifiers,
 * reseller premise data, the ship-to number, the order's serial numbers and an optional address.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Alberex.Ralnono.ServicesHost.RALVIBEX.Models.DEP
{
    
    [DataContract]
    public class DepOrderDetailResponse
    {
        [DataMember]
        public string additionalInfo { get; set; }
        /// <summary>
        /// Nullable ints let a missing value stay null instead of becoming 0, so zero and absent
        /// remain distinguishable.
        /// </summary>
        [DataMember]
        public Nullable<int> enabled { get; set; }
        [DataMember]
        public Nullable<int> mappedToShipTo { get; set; }
        [DataMember]
        public string orderNumber { get; set; }
        [DataMember]
        public Nullable<int> poolId { get; set; }
        [DataMember]
        public string poolName { get; set; }
        [DataMember]
        public string resellerBuildingNum { get; set; }
        [DataMember]
        public string resellerPremiseName { get; set; }
        [DataMember]
        public Nullable<int> serialNumberCount { get; set; }
        [DataMember]
        public string shipToNumber { get; set; }
        /// <summary>
        /// serialNumberCount is a separate member; this class does not derive it from the list.
        /// </summary>
        [DataMember]
        public List<string> serialNumbers { get; set; }

        [DataMember]
        public string regionCode { get; set; }
        /// <summary>
        /// EmitDefaultValue = false drops these address members from the serialized output when
        /// they are null, instead of writing nil elements. regionCode above is always emitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string streetName1 { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string streetName2 { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string streetName3 { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string city { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string countryCode { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public string postalCode { get; set; }

    }
}
